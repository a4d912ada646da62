using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AX.Welrator.GenericTaskHandling
{
    internal class GenericTaskInfoVerifier : IGenericTaskInfoVerifier
    {
        /// <summary>
        /// Public key in RSAKeyValue XML form (modulus and exponent), imported on each Verify call.
        /// </summary>
        private readonly string publicKeyXmlString =
            "<RSAKeyValue><Modulus>pJ5mLxLUmg3Pm+OtK1WzzdMr4dDwm8tIN5jmH1edpX9dl2tQjw8XclpytzpmA/uN6ABuM7cPAJF0G+Kkfh43sIBPLKK+whtpHFeqGBNDbz3x8G5LYllaWZsjCN/FKnpMMLbqtjpYPuLOTqwqMSug5dw5CyGzL7/aAIQBwSvm5aampcNhwD4pq/Jx5F4HWKx4l3BhU/5EKvqxvgurmpvMoU1b+j4W+WYSmurrw0YLf6f2z3Eb/jrQ6d98AwyVAMcowRt+qKFFD1LLtl6cvue8CnLoHttUte7rzyMxHkvfUWw/oIieeCaYHcWMqbYcWjg/C3yZEUwzfk6IOgw7+dBWd7+o96smjtRiME9mzAmJmqN0WnRsLsGlvF+5BB3vLFXhMDuzfqD0iP8lb8vHE/3isHope4hZ/d5wWMZRpvZ2Y6T5BvdaeZfJyk832STlfr5J9GSPDE8CMzWDXPUsFcqYALHuLjIkvGDxVswxL5L8aoTqh/cfJiyxm2kPLpbpzPBbXT0qY79+YatulhHF75PlhGn/QZmzuV5WIGvwW4Sq23SIvqWTNM256c7IIcpekbp/zjcR/A2OWxuhWxZ3r9KirtAof/5hIlOGZAQMcvPqvi0uuh6zegIxZAgGi7rwgjuq6JnoQT976Na8oH0+xordOn5hAbzlhK/LEwdqdww9DoU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        private protected string SignaturePragmaPrefix = "s7:task-signature-v1:";

        private protected RSASignaturePadding RsaSignaturePadding => RSASignaturePadding.Pkcs1;

        private protected HashAlgorithmName HashAlgorithmName => HashAlgorithmName.SHA512;

        public void Verify(IGenericTaskInfo genericTaskInfo)
        {
            var signaturePragma = genericTaskInfo.Pragmas.SingleOrDefault(p => p.StartsWith(SignaturePragmaPrefix));

            if(signaturePragma == null)
                throw new Exception($"Missing signature pragma '{SignaturePragmaPrefix}'");

            // The remainder must be Base64, or Convert.FromBase64String throws FormatException
            // before any RSA work.
            var signature = signaturePragma.Substring(SignaturePragmaPrefix.Length);
            var toBeSigned = GetContentToSign(genericTaskInfo);

            using (var rsa = RSA.Create())
            {
                rsa.FromXmlString(publicKeyXmlString);

                // The signed bytes are the UTF-16 little-endian encoding of the canonical string,
                // checked with PKCS#1 v1.5 padding and SHA-512; the signer must match all three.
                if (!rsa.VerifyData(Encoding.Unicode.GetBytes(toBeSigned), Convert.FromBase64String(signature), HashAlgorithmName, RsaSignaturePadding))
                    throw new Exception($"Invalid signature for content '{toBeSigned}'.");
            }
        }

        public string GetContentToSign(IGenericTaskInfo genericTaskInfo)
        {
            var contents = new System.Collections.Generic.List<string>();

            contents.AddRange(genericTaskInfo.Pragmas
                .Where(x => !x.StartsWith(SignaturePragmaPrefix))
                .Select(x => $"{genericTaskInfo.Name}{x}"));

            // Each parameter adds one entry per string in Item2, each prefixed with that
            // parameter's Item1.
            contents.AddRange(genericTaskInfo
                .Parameters
                .SelectMany(x => x.Item2.Select(y => $"{x.Item1}{y}")));

            // Sorted with the invariant culture so the order does not depend on the machine's
            // culture; the signer must sort the same way.
            contents.Sort(StringComparer.InvariantCulture);

            // Entries are joined with no separator; Aggregate without a seed throws
            // InvalidOperationException when there are no entries at all.
            return contents.Aggregate((x, y) => x + y);
        }
    }
}
