// Replacement of the outside JalberexTools library's text tool, which can't be had.
namespace JalberexTools.Textes
{
    public static class ClassTraitementTextes
    {
        // True when Texte stands in Chaine.
        public static bool StringIsExist(string Texte, string Chaine)
        {
            return Chaine.IndexOf(Texte, System.StringComparison.Ordinal) >= 0;
        }
    }
}
