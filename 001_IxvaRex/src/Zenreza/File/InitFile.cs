/*
 * Reads and writes an INI-style text file as a list of named sections, each holding parameters
 * whose values are comma-separated strings. Load rebuilds Sections from the file at Path, and Save
 * writes them back in the same bracket and name=value layout. ImportFrom merges parameters from
 * another loaded file, but only into sections and parameters that already exist here, matched by
 * name.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace Zenreza.File
{
    class InitFile
    {
        public List<Section> Sections { get; set; }
        public String Path { get; set; }
        public InitFile(String path)
        {
            Sections = new List<Section>();
            Path = path;
        }
        public void Load()
        {
            // If the file is missing, Sections is left as it was, so defaults set before Load
            // survive.
            if (!System.IO.File.Exists(Path))
                return;

            String Buffer = "";

            Sections = new List<Section>();

            StreamReader File = new StreamReader(Path);

            Section buffer_section = new Section();

            while ((Buffer = File.ReadLine()) != null)
            {
                // Any line containing "[" starts a new section. Its name is the line minus its
                // first and last characters, so "[Video]" gives "Video".
                if (Buffer.IndexOf("[", 0) != -1)
                {
                    // Parameters read before the first header have no named section, so they are
                    // dropped when the next header replaces buffer_section.
                    if (buffer_section.Name != null)
                        Sections.Add(buffer_section);

                    buffer_section = new Section();

                    buffer_section.Name = Buffer.Substring(1, Buffer.Length - 2);
                }

                if (Buffer.IndexOf("=", 0) != -1)
                {
                    // Pos points just past the first "=". For "Size=800,600", Pos is 5, the name
                    // is "Size", and the loop yields the values "800" and "600".
                    int Pos = Buffer.IndexOf("=", 0) + 1; int Pos2;

                    Parametre buffer_param = new Parametre();

                    buffer_param.Name = Buffer.Substring(0, Pos - 1);

                    while ((Pos2 = Buffer.IndexOf(",", Pos)) != -1)
                    {
                        buffer_param.Values.Add(Buffer.Substring(Pos, Pos2 - Pos));

                        Pos = Pos2 + 1; 
                    }

                    // The last value is whatever follows the final comma, which may be empty, so
                    // "Key=" yields one empty value.
                    buffer_param.Values.Add(Buffer.Substring(Pos, Buffer.Length - Pos));

                    buffer_section.Parametres.Add(buffer_param);
                }
            }

            // Adds the final section, since no later header pushes it.
            if (buffer_section.Name != null)
                Sections.Add(buffer_section);

            File.Close();

            File.Dispose();
        }
        public void Save()
        {
            String buffer_write = "";

            foreach (Section section in Sections)
            {
                buffer_write += "[" + section.Name + "]\r\n";

                foreach (Parametre param in section.Parametres)
                {
                    buffer_write += param.Name + "=";

                    for (int i = 0; i < param.Values.Count; i++)
                    {
                        buffer_write += param.Values[i];

                        if (i < (param.Values.Count - 1))
                            buffer_write += ",";
                    }
                    buffer_write += "\r\n";
                }
                buffer_write += "\r\n";
            }

            // Overwrites the whole file at Path.
            System.IO.File.WriteAllText(Path, buffer_write, Encoding.Default);
        }
        public void GetSection(String Section_name)
        {

        }

        /// <summary>
        /// Sections that exist only in the loaded file are not added.
        /// </summary>
        public void ImportFrom(InitFile Loaded_init_file)
        {
            for (int i = 0; i < Sections.Count; i++)
            {
                foreach (Section section in Loaded_init_file.Sections)
                {
                    if (section.Name == Sections[i].Name)
                    {
                        Sections[i].ImportParam(section);
                    }
                }
            }
        }
    }


    class Section
    {
        public String Name { get; set; }
        public List<Parametre> Parametres { get; set; }
        public Section(String name)
        {
            Name = name;

            Parametres = new List<Parametre>();
        }
        public Section()
        {
            Parametres = new List<Parametre>();
        }

        public void ImportParam(Section Loaded_section)
        {
            for(int i = 0; i < Parametres.Count; i++)
            {
                foreach (Parametre param in Loaded_section.Parametres)
                {
                    // A loaded parameter replaces the local one only if its first value is
                    // non-empty, so "Key=" keeps the local value. The list then holds the loaded
                    // Parametre object itself.
                    if ( param.Name == Parametres[i].Name && param.Values[0].Length > 0)
                    {
                        Parametres[i] = param;
                    }
                }
            }
        }

    }

    class Parametre
    {
        public String Name { get; set; } 
        public List<String> Values { get; set; }
        /// <summary>
        /// Each value is stored through ToString, so numbers become their text form.
        /// </summary>
        public Parametre(String name, Object[] values)
        {
            Name = name;

            Values = new List<string>();

            foreach(Object obj in values)
                Values.Add(obj.ToString());
        }
        public Parametre()
        {
            Values = new List<string>();
        }
    }
}
