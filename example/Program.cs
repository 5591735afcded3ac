// The start: does the HMI host's part, loading a configuration file into variables and saving them again.
// Usage: Example.exe [DEBUG] <configuration file> <variable>...
using System;
using System.Collections.Generic;
using System.IO;
using ClassTraitementsSIPTOL;
using InterfacesTraitements;
using Milavik.Ihmp.Data;

class Program
{
    /// <summary>
    /// Arguments are an optional DEBUG, then the configuration file path, then the variable names;
    /// debut is the index of the path.
    /// </summary>
    static void Main(string[] args)
    {
        List<String> errorMessages = new List<String>();
        int debut = 0;
        // DEBUG counts only as the first argument, and it becomes the first entry of the error
        // list that both processings share; with DEBUG cfg.txt A<x>, debut is 1.
        if (args.Length != 0 && args[0] == "DEBUG")
        {
            errorMessages.Add("DEBUG");
            debut = 1;
        }

        List<ClassArgumentsTraitement> parametres = new List<ClassArgumentsTraitement> { new ClassArgumentsTraitement { Value = File.ReadAllText(args[debut]) } };
        List<ClassArgumentsTraitement> variables = new List<ClassArgumentsTraitement>();
        for (int idx = debut + 1; idx < args.Length; idx++)
        {
            // Each variable starts with an empty value.
            variables.Add(new VariableDC(args[idx], ""));
        }

        ClassITraitementsClick chargement = new ChargementConfigSIPTOL();
        Console.WriteLine("Chargement : " + chargement.fTraitementClick(null, parametres, variables, errorMessages));
        foreach (VariableDC variable in variables)
        {
            Console.WriteLine(variable.Name + " = " + (variable.Value ?? "(null)"));
        }

        // The save writes its text into this entry's Value, so the entry must exist beforehand.
        List<ClassArgumentsTraitement> resultats = new List<ClassArgumentsTraitement> { new ClassArgumentsTraitement() };
        ClassITraitementsClick sauvegarde = new SauvegardeConfigSIPTOL();
        Console.WriteLine("Sauvegarde : " + sauvegarde.fTraitementClick(null, variables, resultats, errorMessages));
        // Write is used because the saved text already ends its lines.
        Console.Write(resultats[0].Value);
    }
}
