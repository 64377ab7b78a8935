/*
 * Wraps the static File calls for deleting and writing bytes behind an interface, and keeps one
 * shared instance. The instance is created on the first GetInstance call.
 */
using System.IO;

namespace Norvatec.Framework.IO
{
    public class FileWrapper : IFileWrapper
    {
        private static FileWrapper instance;

        /// <summary>
        /// Later calls return the object made by the first call.
        /// </summary>
        public static FileWrapper GetInstance()
        {
            if (instance == null)
            {
                instance = new FileWrapper();
            }

            return instance;
        }

        public void Delete(string path)
        {
            File.Delete(path);
        }

        public void WriteAllBytes(string path, byte[] bytes)
        {
            File.WriteAllBytes(path, bytes);
        }
    }
}
