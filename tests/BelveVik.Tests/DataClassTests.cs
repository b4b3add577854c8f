using System.IO;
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
            curve.Values = new int[] { 10, 20, 30 };

            new DataClass().WriteData(curve, file);

            Assert.DoesNotContain("LoadTypeCurveType", File.ReadAllText(file));
            LoadTypeCurveType read = (LoadTypeCurveType)new DataClass().ReadData(new LoadTypeCurveType(), file);
            Assert.Equal(curve.Values, read.Values);
            File.Delete(file);
        }
    }
}
