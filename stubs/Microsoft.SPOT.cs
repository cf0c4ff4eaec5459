// Stand-in for the .NET Micro Framework device runtime's Microsoft.SPOT assembly, which can't be had
// here: only the members the program calls, so it builds and runs on the desktop .NET runtime.
using System;
using System.Resources;

namespace Microsoft.SPOT
{
    public static class Debug
    {
        // The console stands in for the device's debug output.
        public static void Print(string text)
        {
            Console.WriteLine(text);
        }
    }

    public static class ResourceUtility
    {
        // Returns the resource stored under the enum member's name.
        public static object GetObject(ResourceManager rm, Enum id)
        {
            return rm.GetObject(id.ToString());
        }
    }
}
