/*
 * Loads a letter grid and a country list, prints answers to numbered tasks, then writes the grid
 * to vegleges.txt with its blanks filled. The grid is read once into rejtveny, which tasks 6 and 9
 * scan cell by cell, while tasks 7 and 8 work on the raw lines in olvas. Task 5 sorts orszag in
 * place, so task 8 checks the countries shortest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;


namespace Szokereso
{
    class Program
    {
        static void Main(string[] args)
        {
            // The grid is fixed at 20 by 20, so a file with more than 20 lines or a line longer
            // than 20 characters throws IndexOutOfRangeException, and cells past the end of a
            // short line stay '\0'.
            char[,] rejtveny = new char[20, 20];
            string[] olvas = File.ReadAllLines("játék.txt", Encoding.Default);

            for (int i = 0; i < olvas.Length; i++)
            {
                char[] csere=olvas[i].ToCharArray();
                for(int j = 0; j < csere.Length; j++)
                {
                    rejtveny[i,j] = csere[j];
                }
            }

            //4-es válaszhoz
            List<string> orszag = new List<string>();
            string[] orsz = File.ReadAllLines("országok.txt", Encoding.Default);
            for(int i=0;i<orsz.Length;i++)
            {
                orszag.Add(orsz[i]);

            }
            int ennyi = orszag.Count;
            Console.WriteLine("4.feladat: {0} db ország szerepel az állományban",ennyi);

            //feladat 5 
            string csere2 = "";
            // Exchange sort by ascending length: each outer pass swaps any later, shorter name
            // into slot i, so afterwards orszag[i] is a shortest of the rest; names of equal
            // length are never swapped.
            for (int i = 0; i < orszag.Count; i++)
            {
                for (int j = i + 1; j < orszag.Count; j++)
                {
                    if (orszag[i].Length > orszag[j].Length)
                    {
                        csere2 = orszag[i];
                        orszag[i] = orszag[j];
                        orszag[j] = csere2;
                    }
                }
                                
            }
            Console.WriteLine("5.feladat: ");
            // Prints the three shortest names right-aligned in 13 columns; with fewer than three
            // countries, orszag[i] throws ArgumentOutOfRangeException.
            for (int i=0;i<3;i++)
                Console.WriteLine("{0, 13}", orszag[i]);

            //6-os feladat
            int sum = 0;

            for (int i = 0; i < 20; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    if (rejtveny[i,j] == '-')
                        sum++;
                }

            }
            Console.WriteLine("6.feladat: Hiányzó karakterek száma: {0}", sum);

            // 7:
            string elso = "";
            // Keeps the first row without its '-' blanks, so a row "AB--C" gives "ABC".
            for(int i=0;i<olvas[0].Length;i++)
            {
                if(olvas[0][i]!='-')
                elso += olvas[0][i].ToString();
            }
            Console.WriteLine("7.feladat: Első sorban lévő orzság: " +elso);

            // 8:
            HashSet<string> hs = new HashSet<string>();
           string talalt = "";
            // Searches only left-to-right row text from the raw lines; hs keeps each name once,
            // so a country found in several rows is added to talalt only the first time.
            for(int i=0;i<olvas.Length  ;i++)
            {
                for(int j=0;j<orszag.Count;j++)
                {
                    if(olvas[i].Contains(orszag[j]))
                    {
                        if (hs.Add(orszag[j]))
                            talalt += orszag[j] + " ";

                    }
                }
            }
            Console.WriteLine(talalt.TrimEnd());

            //9-es
            char[] abc = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'Z', 'X', 'Y' };
            // Seed 0 makes every run fill the blanks with the same letters; Next(0, abc.Length)
            // picks an index from 0 to 24.
            Random rand = new Random(0);
            //rejtveny blanks are filled with random letters
            for (int i = 0; i < 20; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    //finding if the position is '-'
                    if (rejtveny[i,j] == '-')
                    {
                        //setting a random letter of abc in the array rejtveny
                        rejtveny[i, j] = abc[rand.Next(0, abc.Length)];
                    }

                }
            }
            File.WriteAllText("vegleges.txt", kiir(rejtveny), Encoding.UTF8);

            Console.ReadLine();
        }
        /// <summary>
        /// Builds the text row by row, 20 characters followed by a newline for each row, and reads
        /// only the first 20 rows and columns of the array.
        /// </summary>
        static string kiir(char[,] rejtveny)
        {
            string output = "";
            for (int i = 0; i < 20; i++)
            {
                for (int j = 0; j < 20; j++)
                {
                    output += rejtveny[i, j].ToString();
                }
                output += Environment.NewLine;
            }
            return output;
        }

        
    }
}
