/*
 * Parses a binary language file in three parts: a header giving the end of the translation block
 * and the language name, then a run of sentence groups, then a table that gives each group an id
 * by its offset.
 */
using System.IO;
using System.Text;

namespace Framework.IO.Ltc;

public class LtcFileReader
{
    public static FMTranslationFile ReadLanguageFile(string filePath)
    {
        Encoding language = Encoding.Default;
        using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
            fs.Seek(8L, SeekOrigin.Begin);
            // The stored length counts from byte 8, so adding 8 gives the absolute end of the
            // block.
            int endOfTranslations = SerializerB.ReadInt(fs) + 8;
            fs.Seek(4L, SeekOrigin.Current);
            int languageNameLength = SerializerB.ReadInt(fs);
            string languageName = SerializerB.ReadString(fs, languageNameLength, language);
            SerializerB.ReadInt(fs);
            FMTranslationFile ret = new FMTranslationFile(languageName);

            do
            {
                // Offset is taken just after the count byte. The loop body runs at least once,
                // even for an empty block.
                int sentenceCount = fs.ReadByte();
                Translation translation = new Translation { Offset = fs.Position };
                for (int num3 = 0; num3 < sentenceCount; num3++)
                {
                    int length = SerializerB.ReadInt(fs);
                    string sentence = SerializerB.ReadString(fs, length, language);
                    translation.Sentences.Add(sentence);
                }

                ret.AddTranslation(translation);
            } while (fs.Position < endOfTranslations);

            ret.TotalTranslations = SerializerB.ReadInt(fs);
            for (int num = 0; num < ret.TotalTranslations; num++)
            {
                int idx = SerializerB.ReadInt(fs);
                // After adding 9 the value must equal a recorded Offset, or SetTranslationId
                // throws.
                int c = SerializerB.ReadInt(fs) + 9;
                // A negative value keeps only its low 28 bits, so 0x80000064 becomes 100.
                if (c < 0 && (c & 2147483648L) == 2147483648L)
                {
                    c &= 268435455;
                }

                ret.IdToOffset.Add(idx, c);
                ret.SetTranslationId(c, idx);
            }

            return ret;
        }
    }
}
