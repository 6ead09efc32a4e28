// A plain stand-in for PlayMaker's global variables: the global strings named one a line in
// PlayMakerGlobals.txt beside the program, with only the members that src/ and its start call.
using System;
using System.Collections.Generic;
using System.IO;

namespace HutongGames.PlayMaker
{
    public class FsmString
    {
        public string Name;
        public string Value;
    }

    public class FsmVariables
    {
        public static FsmVariables GlobalVariables = new FsmVariables();

        List<FsmString> strings = new List<FsmString>();

        FsmVariables()
        {
            foreach (string name in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "PlayMakerGlobals.txt")))
                strings.Add(new FsmString { Name = name });
        }

        // Null where no global string of that name is defined.
        public FsmString FindFsmString(string name)
        {
            return strings.Find(s => s.Name == name);
        }
    }
}
