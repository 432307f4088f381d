/*
 * Runs the Szokereso program's Main through reflection on a generated 20-by-20 letter grid and
 * five country names. It then checks the console lines for tasks 4 to 8 and the vegleges.txt file
 * for task 9. Futtat writes both input files into a fresh temporary folder and makes it the
 * working folder. It captures console output and restores the folder and console afterwards, even
 * when Main throws. Each test calls Futtat first, since it also fills the jatek and mappa fields
 * that the checks read.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Szokereso.Tests
{
    // All tests stay in this one class: each run changes the working folder and the console.
    public class ProgramTests
    {
        // The shortest names come after longer ones; NORVEGIA and ECUADOR stand in no row.
        static readonly string[] orszagok = { "MAGYARORSZAG", "NORVEGIA", "KENYA", "ECUADOR", "PERU" };
        string[] jatek;
        string mappa;

        string[] Futtat()
        {
            jatek = new string[20];
            for (int i = 0; i < 20; i++)
            {
                jatek[i] = "QWQWQWQWQWQWQWQWQWQW";
            }
            // Rows 0, 5 and 9 hold 8, 1 and 1 hyphens, giving the 10 missing letters task 6
            // expects; row 12 repeats PERU with no hyphen.
            jatek[0] = "--MAGYARORSZAG------";
            jatek[5] = "QQKENYAQ-QQQQQQQQQQQ";
            jatek[9] = "Q-QQQQQQQQQQQQQQPERU";
            jatek[12] = "QWQWPERUQWQWQWQWQWQW";

            mappa = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(mappa);
            File.WriteAllLines(Path.Combine(mappa, "játék.txt"), jatek);
            File.WriteAllLines(Path.Combine(mappa, "országok.txt"), orszagok);

            string eredeti = Directory.GetCurrentDirectory();
            TextWriter kimenet = Console.Out;
            TextReader bemenet = Console.In;
            StringWriter iras = new StringWriter();
            try
            {
                Directory.SetCurrentDirectory(mappa);
                Console.SetOut(iras);
                // An empty reader makes any line read from the console in Main get end of input
                // instead of waiting for typing.
                Console.SetIn(new StringReader(""));
                // Main must be static and non-public; otherwise GetMethod returns null and the
                // Invoke call fails.
                MethodInfo main = Assembly.Load("Szokereso").GetType("Szokereso.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                // An exception thrown by Main arrives wrapped in TargetInvocationException, and
                // the finally block still restores the console and folder.
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(kimenet);
                Console.SetIn(bemenet);
                Directory.SetCurrentDirectory(eredeti);
            }
            // Output that ends in a newline leaves an empty last element, which the Contains
            // checks pass over.
            return iras.ToString().Split(Environment.NewLine);
        }

        [Fact]
        public void Feladat4_CountsTheCountries()
        {
            Assert.Contains("4.feladat: 5 db ország szerepel az állományban", Futtat());
        }

        [Fact]
        public void Feladat5_PrintsTheThreeShortestRightAligned()
        {
            string[] sorok = Futtat();
            int i = Array.IndexOf(sorok, "5.feladat: ");
            // Each name is padded to 13 characters: PERU gets 9 spaces, KENYA 8, ECUADOR 6.
            Assert.Equal("         PERU", sorok[i + 1]);
            Assert.Equal("        KENYA", sorok[i + 2]);
            Assert.Equal("      ECUADOR", sorok[i + 3]);
        }

        [Fact]
        public void Feladat6_CountsTheMissingLetters()
        {
            Assert.Contains("6.feladat: Hiányzó karakterek száma: 10", Futtat());
        }

        [Fact]
        public void Feladat7_PrintsTheCountryOfTheFirstRow()
        {
            Assert.Contains("7.feladat: Első sorban lévő orzság: MAGYARORSZAG", Futtat());
        }

        [Fact]
        public void Feladat8_PrintsOnlyTheCountriesFoundInTheRows()
        {
            // PERU stands in two rows and is printed once.
            string[] sorok = Futtat();
            int i = Array.FindIndex(sorok, s => s.StartsWith("7.feladat"));
            Assert.Equal("MAGYARORSZAG KENYA PERU", sorok[i + 1]);
        }

        [Fact]
        public void Feladat9_FillsTheHolesAndKeepsTheLetters()
        {
            Futtat();
            // mappa still names the folder this test's own Futtat call created.
            string[] vegleges = File.ReadAllLines(Path.Combine(mappa, "vegleges.txt"));
            Assert.Equal(20, vegleges.Length);
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal(20, vegleges[i].Length);
                for (int j = 0; j < 20; j++)
                {
                    // Hyphen cells must become capital letters, and every other cell must come
                    // through unchanged.
                    if (jatek[i][j] == '-')
                        Assert.InRange(vegleges[i][j], 'A', 'Z');
                    else
                        Assert.Equal(jatek[i][j], vegleges[i][j]);
                }
            }
        }
    }
}
