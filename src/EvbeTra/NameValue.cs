/*
 * Pairs an object id with a display name, and turns an enum's member names into a list of such
 * pairs.
 */
using System;

namespace EvbeTra
{
    public class NameValue
    {
        private object id;
        public object Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public NameValue()
        {
            name = "";
        }

        /// <summary>
        /// Names starting with '_' are skipped. Underscores in the rest become spaces, so
        /// "Last_Week" gives Name "Last Week" with the matching enum value as Id. A type that is
        /// not an enum makes Enum.GetNames throw.
        /// </summary>
        public static System.Collections.ArrayList EnumToList(Type t)
        {
            System.Collections.ArrayList result = new System.Collections.ArrayList();
            NameValue nv;

            foreach (String s in Enum.GetNames(t))
            {
                if (s[0] != '_')
                {
                    nv = new NameValue();
                    nv.Name = s.Replace('_', ' ');
                    nv.Id = Enum.Parse(t, s);
                    result.Add(nv);
                }
            }

            return result;
        }
    }
}
