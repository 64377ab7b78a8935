// Stand-in for the CryptoObfuscatorHelper package (not served): the attribute that marks methods
// for the obfuscator. It only carries its settings; nothing reads them at run time.
namespace CryptoObfuscatorHelper
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ObfuscationAttribute : Attribute
    {
        public string Feature { get; set; }

        public bool Exclude { get; set; }
    }
}
