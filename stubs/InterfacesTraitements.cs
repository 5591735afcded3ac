// Stand-in for the HMI host program's plug-in contract InterfacesTraitements, which can't be had.
using System;
using System.Collections.Generic;

namespace InterfacesTraitements
{
    public class ClassArgumentsTraitement
    {
        protected string _Value;

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }

    public interface ClassITraitementsClick
    {
        int fTraitementClick(Object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<String> ErrorMessages);

        List<ClassArgumentsTraitement> Results();
    }
}
