// Stand-in for the code generator's operand and instruction enums that AX.MC7plus.BinaryExchange imports, which
// cannot be had. No caller names a member: the values travel through AX.MC7plus.BinaryExchange's messages as numbers.
namespace Siemens.Simatic.Lang.CodeGenPlus.DOLExternal.MC7plus
{
    public enum Area { }

    public enum Scope { }

    public enum Location { }

    public enum PlusType { }

    public enum PlusOperator { }

    public enum PlusCondition { }
}
