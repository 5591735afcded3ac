/*
 * Converts between a text block of name;value pairs and a list of VariableDC arguments, in both
 * directions. ChargementConfigSIPTOL splits the text in the first parameter into ClassVarSIPTOL
 * pairs and copies each value into a result whose name matches. SauvegardeConfigSIPTOL builds that
 * kind of text from the parameters and writes it to the single result. Both use the same encoding,
 * with null written as "-1" and an empty string as "empty", and the loader reverses it. A first
 * error message of "DEBUG" turns on message boxes that trace each step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using InterfacesTraitements;
using Milavik.Ihmp.Data;

using JalberexTools.Textes;

namespace ClassTraitementsSIPTOL
{
    /// <summary>
    /// Read-only name/value pair built by ListeVarSIPTOL; both fields are set only by the
    /// constructor.
    /// </summary>
    public class ClassVarSIPTOL
    {
        protected string _Name;
        protected string _Value;

        public string Name
        {
            get { return _Name; }
        }

        public string Value
        {
            get { return _Value; }
        }
        public ClassVarSIPTOL(string Name, string value)
        {
            _Name = Name;
            _Value = value;

        }

    }

   public class ChargementConfigSIPTOL : ClassITraitementsClick
   {

        /// <summary>
        /// Once a call sees "DEBUG" this flag is set and never cleared, so later calls on the same
        /// instance also show the message boxes.
        /// </summary>
        protected bool _Debug = false;

        /// <summary>
        /// Returns 0 when there is no text, when nothing matches, and on success; it returns -1
        /// only when an exception is caught.
        /// </summary>
        public int fTraitementClick(Object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<String> ErrorMessages)
        {
            string filedatas = "";
            ArrayList listeVars;
            string sVariable;

            string debugVariable="";

            // Find debug mode by param
            if (ErrorMessages.Count != 0)
            {
             if(ErrorMessages[0] != null)
              if (ErrorMessages[0] == "DEBUG")  _Debug = true;
            }

            try
            {
              if(Params!= null)
              { 
                if (Params.Count != 0)
                {
                  if (Params[0].Value !="")
                   {
                                   
                    filedatas = Params[0].Value;

                    if (_Debug)  MessageBox.Show("DEBUT extraction données du bloc de texte");
                    listeVars = ListeVarSIPTOL(filedatas); 
                    if (_Debug)  MessageBox.Show("FIN extraction données du bloc de texte");



                    if (_Debug)  MessageBox.Show("DEBUT assignation valeurs lues aux VDC");

                    if (listeVars == null) return 0;

                    foreach (ClassVarSIPTOL varSIP in listeVars)
                    {
                       foreach (ClassArgumentsTraitement varVDC in Resultats)
                        {
                            sVariable = ((VariableDC)varVDC).Name;
                            debugVariable = varSIP.Name + " - " + sVariable;

                            // The break means a pair fills only the first result that
                            // StringIsExist matches. Later results with a matching name keep their
                            // values.
                            if (ClassTraitementTextes.StringIsExist(varSIP.Name, sVariable))
                                {

                                    // Reverses the save encoding: "-1" becomes null, "empty"
                                    // becomes "", and any other text is copied unchanged.
                                    if (varSIP.Value == "-1" ) varVDC.Value = null;

                                    else
                                    {
                                        if (varSIP.Value == "empty") varVDC.Value="";
                                        else varVDC.Value = varSIP.Value ;
                                    }

                                    if (_Debug) MessageBox.Show("Chargement de la Variable : " + varSIP.Name + " avec la valeur :" + varVDC.Value +"("+ sVariable +")");
                                    break;
                                }
                        }
                         
                    }
                    if (_Debug)  MessageBox.Show("FIN assignation valeurs lues aux VDC");
                    return 0;

                 }
                }
             }

             return 0;


            }
            catch (Exception ex)
            {
           
                // debugVariable holds the last pair and name compared, but the built message is
                // not returned to the caller.
                string msgerror = ex.Message+debugVariable;
                return -1;
            }

        }

        /// <summary>
        /// Always null; loaded values reach the caller only through the Resultats list passed to
        /// fTraitementClick.
        /// </summary>
        public List<ClassArgumentsTraitement> Results()
        {
            return null;
        }

        private ArrayList ListeVarSIPTOL(string texteFichier)
        {
            ArrayList result = new ArrayList();

            // Splitting on ';' and line breaks together flattens the text into alternating name
            // and value tokens, so "A;1\r\nB;2" gives A, 1, B, 2. Empty entries are removed, so a
            // blank value would shift the pairing, which is why blanks are stored as "empty".
            char[] delimiter = new char[] {';', '\r', '\n'};

            string[] vals;

            string debugString="";

            try
            {

                vals = texteFichier.Split(delimiter,StringSplitOptions.RemoveEmptyEntries);
               
                ClassVarSIPTOL varSip;

                // idx also advances on the last line of the loop, so each pass takes a name and
                // its value. With an odd token count, vals[idx + 1] throws and the catch returns
                // the pairs already built.
                for (int idx = 0; idx < vals.Length; idx++)
                {
                    varSip = new ClassVarSIPTOL(vals[idx], vals[idx + 1]);
                    result.Add(varSip);
                    debugString = debugString + vals[idx] + "\\r\\n\\"; 
                    idx++;
                }
                if (_Debug) MessageBox.Show(debugString);
                return result;


              }
              catch (Exception ex)
              {
                string msgerror = ex.Message;

                return result; 
              }
        }


   }


   public class SauvegardeConfigSIPTOL : ClassITraitementsClick
   {

        protected bool _Debug = false;

        public int fTraitementClick(Object sender, List<ClassArgumentsTraitement> Params, List<ClassArgumentsTraitement> Resultats, List<String> ErrorMessages)
        {
            string result = "";
            String lastError;

            try
            {

                // Find debug mode by param
                if (ErrorMessages.Count != 0)
                {
                    if (ErrorMessages[0] != null)
                        if (ErrorMessages[0] == "DEBUG") _Debug = true;
                }


                foreach (ClassArgumentsTraitement varVDC in Params)
                {
                   
                    int colpos = 0;

                    // Finds the first "<" in the name; only the text before it is written as the
                    // saved name.
                    for (int cpt = 0; cpt < ((VariableDC)varVDC).Name.Length; cpt++)
                    {


                        if (((VariableDC)varVDC).Name.Substring(cpt, 1) == "<")
                        {

                            colpos = cpt;

                            // Only names containing "<" get the "empty" marker, and it is written
                            // back into the caller's parameter itself.
                            if (varVDC.Value != null && varVDC.Value.Length == 0) varVDC.Value = "empty";

                            break;


                        }

                    }

                    // Example: for "Vitesse<x>" with value "" the line is "Vitesse;empty\r\n", and
                    // with a null value it is "Vitesse;-1\r\n".
                    result = result + ((VariableDC)varVDC).Name.Substring(0, colpos) + ";" + (varVDC.Value ?? "-1") + "\r\n";
                }



                // The text is stored only when there is exactly one result slot. Otherwise it is
                // dropped and 0 is still returned.
                if (Resultats.Count == 1)
                {
                    Resultats[0].Value = result;
                }

                return 0;

            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return -1;
            }

        }
       
        public List<ClassArgumentsTraitement> Results()
        {
            return null;
        }

   }

}
