using Siemens.Automation.OMSPlus.Managed;

namespace AX.Welrator.OMS.Utils
{
    /// <summary>
    /// Turns a failed OMS call into an OmsException; a succeeded one passes unchanged.
    /// </summary>
    public static class OmsExtensions
    {
        public static void Check(this Error error, string message = null, Object escapedObject = null)
        {
            if (error.Succeeded)
            {
                return;
            }

            var text = (message ?? "OMS call failed") + $" (code:{error.Code})";
            if (escapedObject != null)
            {
                text += $" at object {escapedObject.Name ?? "0x" + escapedObject.RID.RID.ToString("X")}";
            }
            throw new OmsException(text + ".", error);
        }
    }
}
