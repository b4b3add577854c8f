/*
 * Checks the CSV converters end to end. The shipped CSV tables are converted and read back through
 * MotorClass, LoadClass and SoftStarterClass. A starts-per-hour table that is cut short must be
 * refused. A supply voltage edited in one PST row must survive conversion for that row alone. The
 * tests write the real database files, so the last test converts the shipped table again to leave
 * the PST database as shipped.
 */
using System;
using System.IO;
using System.Linq;
using BelveVik.Data;
using Xunit;

namespace BelveVik.Tests
{
    public class ConvertTests
    {
        static readonly string Csv = Path.Combine(Ui.Output, "Data", "Csv");

        /// <summary>The six converters, in the order and with the file that the menu item gives them.</summary>
        static void Convert(string chosenFile)
        {
            // Every converter gets the same path. The first test passes LoadsDB.csv but checks the
            // motor count against MotorsDB.csv, so it relies on each converter taking its own
            // table from the chosen file's folder.
            new ConvertMotorCsvBaseClass().ConvertData(chosenFile);
            new ConvertLoadCsvClass().ConvertData(chosenFile);
            new ConvertStartsPerHourCsvClass().ConvertData(chosenFile);
            new ConvertSoftstarterPSTCsvClass().ConvertData(chosenFile);
            new ConvertSoftstarterPSTBCsvClass().ConvertData(chosenFile);
            new ConvertSoftstarterPSSCsvClass().ConvertData(chosenFile);
        }

        [Fact]
        public void ShippedCsvFilesBecomeTheDatabasesTheProgramReads()
        {
            string dbPath = StaticClass.GetDbPath();
            // Deleted first, so the readers below can only succeed on what the conversion writes.
            foreach (string db in new[] { "MotorsDB.psx", "LoadsDB.psx", "StartsPerHourDB.psx" })
                File.Delete(dbPath + db);

            Convert(Path.Combine(Csv, "LoadsDB.csv"));

            MotorClass motors = new MotorClass();
            motors.FindMotor(4, 11);
            Assert.Equal(4, motors.SelectedMotor.MotorData.Poles);
            // The motor list must hold two entries fewer than the CSV has lines: a 102-line
            // MotorsDB.csv gives 100 motors.
            Assert.Equal(File.ReadAllLines(Path.Combine(Csv, "MotorsDB.csv")).Length - 2, motors.MotorList.MotorData.Length);
            LoadClass loads = new LoadClass();
            Assert.Equal(17, loads.TypeOfLoadDataSource.Count);
            var texts = loads.TypeOfLoadDataSource.Cast<System.Collections.DictionaryEntry>().Select(entry => entry.Value).ToList();
            Assert.DoesNotContain(null, texts);
            Assert.Contains("Centrifugal fan or liquid pump 2", texts);
            SoftStarterClass starters = new SoftStarterClass();
            starters.Load();
            Assert.Equal(6, starters.FamilyList.Count);
        }

        [Fact]
        public void StartsPerHourTableWithoutItsRowsIsRefused()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BelveVikCsv");
            Directory.CreateDirectory(folder);
            string table = Path.Combine(folder, "StartsPerHourDB.csv");
            // Keeps only the first 101 lines, in a temporary copy, so the shipped CSV is
            // untouched.
            File.WriteAllLines(table, File.ReadAllLines(Path.Combine(Csv, "StartsPerHourDB.csv")).Take(101));

            ApplicationException e = Assert.Throws<ApplicationException>(() => new ConvertStartsPerHourCsvClass().ConvertData(table));

            Assert.Equal("Unsupported number in list: 100.", e.Message);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void EachStarterKeepsItsOwnSupplyVoltage()
        {
            string folder = Path.Combine(Path.GetTempPath(), "BelveVikStarters");
            Directory.CreateDirectory(folder);
            string[] lines = File.ReadAllLines(Path.Combine(Csv, "SoftstartersDB.csv"));
            // Picks the last line that starts with PST and whose second field is exactly PST.
            // Field 9 of that line is what the assertions read back as SupplyVoltage.
            int last = Array.FindLastIndex(lines, line => line.StartsWith("PST") && line.Split(';')[1] == "PST");
            string[] fields = lines[last].Split(';');
            fields[9] = "24 V DC";
            lines[last] = string.Join(";", fields);
            File.WriteAllLines(Path.Combine(folder, "SoftstartersDB.csv"), lines);

            new ConvertSoftstarterPSTCsvClass().ConvertData(Path.Combine(folder, "SoftstartersDB.csv"));
            // Read right after converting the edited copy. The shipped table is converted again
            // before any assertion, so a failing check still leaves the PST database as shipped.
            FamilyData pst = (FamilyData)new DataClass().ReadData(new FamilyData(), StaticClass.GetModulesPath() + "PSTSoftStarterDB.psx");
            new ConvertSoftstarterPSTCsvClass().ConvertData(Path.Combine(Csv, "SoftstartersDB.csv"));
            Directory.Delete(folder, true);

            // Only the edited last starter carries the new voltage, and the first keeps the
            // shipped one, so the value is kept per row.
            Assert.Equal("24 V DC", pst.SoftStarterData.Last().SupplyVoltage);
            Assert.Equal("100-250 V 50/60 Hz", pst.SoftStarterData.First().SupplyVoltage);
        }
    }
}
