/*
 * xUnit tests that run the load and save processings through the click interface on in-memory
 * text. The load test expects each "name;value" line to reach the variable whose name starts with
 * that name before "<". A value of "empty" becomes "", and "-1" becomes null. The save test
 * expects the reverse mapping. Both return 0 on success.
 */
using System;
using System.Collections.Generic;
using ClassTraitementsSIPTOL;
using InterfacesTraitements;
using Milavik.Ihmp.Data;
using Xunit;

public class TraitementsTests
{
    /// <summary>
    /// Wraps a text as the single-entry list that both processings use for the file content or the
    /// output slot.
    /// </summary>
    static List<ClassArgumentsTraitement> Texte(string texte)
    {
        return new List<ClassArgumentsTraitement> { new ClassArgumentsTraitement { Value = texte } };
    }

    [Fact]
    public void ChargementAssigneLesVariables()
    {
        var variables = new List<ClassArgumentsTraitement> { new VariableDC("A<x>", "a"), new VariableDC("B<x>", "b"), new VariableDC("C<x>", "c"), new VariableDC("D<x>", "d") };
        ClassITraitementsClick traitement = new ChargementConfigSIPTOL();

        // Variable D has no line, so it should keep "d" unchanged.
        Assert.Equal(0, traitement.fTraitementClick(null, Texte("A;1\r\nB;empty\r\nC;-1\r\n"), variables, new List<String>()));
        Assert.Equal(new[] { "1", "", null, "d" }, variables.ConvertAll(v => v.Value));
    }

    [Fact]
    public void SauvegardeEcritLesLignes()
    {
        var variables = new List<ClassArgumentsTraitement> { new VariableDC("A<x>", "1"), new VariableDC("B<x>", ""), new VariableDC("C<x>", null) };
        var resultats = Texte("");
        ClassITraitementsClick traitement = new SauvegardeConfigSIPTOL();

        Assert.Equal(0, traitement.fTraitementClick(null, variables, resultats, new List<String>()));
        // One CRLF-terminated line per variable, in list order.
        Assert.Equal("A;1\r\nB;empty\r\nC;-1\r\n", resultats[0].Value);
    }

    [Fact]
    public void CheminsDErreur()
    {
        var variables = new List<ClassArgumentsTraitement> { new VariableDC("A<x>", "a"), new VariableDC("B<x>", "b") };
        // The final "B" has no ";", so that line is skipped and B keeps "b", while the load still
        // returns 0.
        Assert.Equal(0, new ChargementConfigSIPTOL().fTraitementClick(null, Texte("A;1\r\nB"), variables, new List<String>()));
        Assert.Equal(new[] { "1", "b" }, variables.ConvertAll(v => v.Value));

        // A plain entry rather than a VariableDC as save input gives -1.
        Assert.Equal(-1, new SauvegardeConfigSIPTOL().fTraitementClick(null, Texte("A"), Texte(""), new List<String>()));
    }
}
