/*
 * Runs three endless threads: the main one prints and increments a counter, one background thread
 * only spins and sleeps, and the other prints and then raises and catches a divide-by-zero, each
 * about once a second.
 */
using System;
using Microsoft.SPOT;
using System.Threading;

namespace MFDebugHangTest
{
    public class Program
    {
        /// <summary>
        /// Only the main loop writes this, so the printed value starts at 0 and rises by one each
        /// pass.
        /// </summary>
        static int counter;

        public static void Main()
        {
            Thread background = new Thread(new ThreadStart(BackgroundHandler));
            Thread background2 = new Thread(new ThreadStart(BackgroundHandler2));
            background.Start();
            background2.Start();
            while(true)
            {
                Debug.Print("Loop running : " + counter.ToString());
                counter++;

                for (int i = 0; i < 50000; i++)
                {
                    // Just busy loop that we're processing
                    
                }
                Thread.Sleep(1000);
            }
        }

        public static void BackgroundHandler()
        {
            while (true)
            {
                for (int i = 0; i < 10000; i++)
                {
                }

                Thread.Sleep(1000);
            }
        }
        public static void BackgroundHandler2()
        {
            int zero = 0;
            while (true)
            {


                for (int i = 0; i < 10000; i++)
                { }
                Debug.Print("Testing");
                int res;
                try
                {
                    // Because zero is a local variable, this compiles and then throws
                    // DivideByZeroException at run time; the empty catch swallows it, so the loop
                    // keeps going.
                    res = 1 / zero;
                }
                catch (System.Exception) 
                { }

                Thread.Sleep(1000);
            }
        }
    }
}
