/*
 * Writes a 1000-value load curve (0 to 999) through DataClass. It checks that the file does not
 * show the type name as plain text, and that its content holds no zero byte once decrypted through
 * the private static DecryptText(byte[]). It then reads the file back and compares the values.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using BelveVik.Data;
using Xunit;

namespace BelveVik.Tests
{
    public class DataClassTests
    {
        [Fact]
        public void WrittenDataIsEncryptedAndReadsBack()
        {
            string file = Path.GetTempFileName();
            LoadTypeCurveType curve = new LoadTypeCurveType();
            curve.Values = Enumerable.Range(0, 1000).ToArray();

            new DataClass().WriteData(curve, file);

            Assert.DoesNotContain("LoadTypeCurveType", File.ReadAllText(file));
            MethodInfo decrypt = typeof(DataClass).GetMethod("DecryptText", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(byte[]) }, null);
            Assert.DoesNotContain((byte)0, (byte[])decrypt.Invoke(null, new object[] { File.ReadAllBytes(file) }));
            LoadTypeCurveType read = (LoadTypeCurveType)new DataClass().ReadData(new LoadTypeCurveType(), file);
            Assert.Equal(curve.Values, read.Values);
            File.Delete(file);
        }
    }
}
