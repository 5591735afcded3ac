// Stand-in for the HMI host program's data: its variable VariableDC, named like "Vitesse<R>".
using InterfacesTraitements;

namespace Milavik.Ihmp.Data
{
    public class VariableDC : ClassArgumentsTraitement
    {
        protected string _Name;

        public string Name
        {
            get { return _Name; }
        }

        public VariableDC(string Name, string value)
        {
            _Name = Name;
            _Value = value;
        }
    }
}
