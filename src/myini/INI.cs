/*
 * Loads an INI file into memory as trimmed lines, edits it there, and writes it back only when
 * something has changed. The constructor fills data, plus posSection, which indexes every line
 * that starts with '['. writeINI and delINI change data and rebuild posSection, and readINI
 * searches both. Each lookup finds the exact [section] header, then scans up to the next header
 * and compares the text before the first '=' with the key. saveINI, which Dispose also runs,
 * rewrites the whole file in UTF-8.
 */
using System;
using System.IO;
using System.Text;
namespace myini
{
    public class INI : IDisposable
    {
        private string[] data;
        private string patch;
        private int[] posSection;
        private bool isEdit;
        //конструктор
        public INI(string fullPatch)
        {
            //список секций файла
            isEdit = false;
            patch = fullPatch;
            // Without a file, both arrays stay null; the methods test posSection for null, so
            // reads fall back to their defaults and the first write builds new contents.
            if (File.Exists(patch))
            {
                data = File.ReadAllLines(patch, Encoding.UTF8);
                int j = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    // Lines are trimmed once here, so headers and keys are compared without outer
                    // spaces, but spaces around '=' remain: the line a = 1 gives the key "a ".
                    data[i]=data[i].Trim();
                    // The first pass counts headers to size posSection, and the second pass
                    // records their line indices.
                    if (data[i].Length > 0 && data[i][0] == '[') j++;
                }
                posSection = new int[j];
                int ix = 0;
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i].Length > 0 && data[i][0] == '[')
                    {
                        posSection[ix] = i;
                        ix++;
                    }
                }
            }
        }
        //деструктори
        public void Dispose()
        {
            //при знищенні об"єкту
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        //запис в файл
        public void saveINI()
        {
            // Without edits, nothing is written. Otherwise the file is deleted and rebuilt line by
            // line, with each line followed by Environment.NewLine.
            if (isEdit)
            {
                if (File.Exists(patch))
                {
                    File.Delete(patch);
                }
                for (int i = 0; i <= data.Length - 1; i++)
                {
                    File.AppendAllText(patch, data[i] + Environment.NewLine, Encoding.UTF8);
                }
            }
            isEdit = false;
            GC.Collect();//вивільняє невикористовуєму пам"ять.
        }
        //записать значение
        public void writeINI(string section, string name, double value)
        {
            // The double is stored as current-culture text, which the double overload of readINI
            // parses back with the same culture.
            this.writeINI(section, name, value.ToString());
        }
        public void writeINI(string section, string name, string value)
        {
            int j = 0;
            // Section names match only exactly and case-sensitively; when nothing matches, j ends
            // at posSection.Length.
            for (j = 0; posSection != null && j < posSection.Length; ++j)
            {
                //Проверка наличия секции
                if (data[posSection[j]] == "[" + section + "]")
                {
                    break;
                }
            }
            if (posSection != null && j < posSection.Length)
            {
                string name_aspace = "";
                bool need = true;
                int i = posSection[j] + 1;
                int a;
                // A section's lines run from just after its header to the next header, or to the
                // end of data for the last section.
                if (posSection.Length - 1 == j)
                {
                    a = data.Length;
                }
                else
                {
                    a = posSection[j + 1];
                }
                //поиск переменной
                for (int k = 0; i < a && name_aspace != name; ++i)
                {
                    k = 0;
                    name_aspace = "";
                    // The key is the text before the first '='; a blank line yields an empty key.
                    while (data[i].Length - 1 > k && data[i][k] != '=')
                    {
                        name_aspace += data[i][k++];
                    }
                    if (name_aspace == name)//если найдена
                    {
                        need = false;
                        isEdit = true;
                        data[i] = name + "=" + value;
                        break;
                    }
                }
                // When the key is missing, i has reached the section end a, so the new pair goes
                // just before the next header or at the end of the file; writing y=2 into [A] of
                // [A], x=1, [B] gives [A], x=1, y=2, [B].
                if (need)//если не найдена
                {
                    isEdit = true;
                    string[] new_data = data;
                    data = new string[new_data.Length + 1];
                    for (int s = 0, k = 0; k < data.Length; ++k)
                    {
                        if (k != i)
                        {
                            data[k] = new_data[s];
                            ++s;
                        }
                        else
                        {
                            data[k] = name + "=" + value;
                        }
                    }
                    //индексируем позиции секций
                    posSection = new int[posSection.Length];
                    // The insertion shifts every later header down by one, so positions are
                    // recomputed; the number of headers is unchanged.
                    int ix = 0;
                    for (int k = 0; k < data.Length; k++)
                    {
                        if (data[k].Length > 0 && data[k][0] == '[')
                        {
                            posSection[ix] = k;
                            ix++;
                        }
                    }
                }
            }
            else//если секция на найдена
            {
                isEdit = true;
                // A new section goes at the end, with its first key on the line right after the
                // header.
                if (data != null)
                {
                    string[] new_data = data;
                    data = new string[new_data.Length + 2];
                    for (int k = 0; k < new_data.Length; ++k)
                    {
                        data[k] = new_data[k];
                    }
                    data[new_data.Length] = "[" + section + "]";
                    data[new_data.Length + 1] = name + "=" + value;
                    //индексируем позиции секций
                    posSection = new int[posSection.Length + 1];
                    int ix = 0;
                    for (int k = 0; k < data.Length; k++)
                    {
                        if (data[k].Length > 0 && data[k][0] == '[')
                        {
                            posSection[ix] = k;
                            ix++;
                        }
                    }
                }
                else//создание файла если его нет или данных;
                {
                    // With no loaded data, the contents start as just this header and pair.
                    data = new string[2];
                    posSection = new int[1];
                    posSection[0] = 0;
                    data[0] = "[" + section + "]";
                    data[1] = name + "=" + value;
                }
            }
        }
        public double readINI(string section, string name, double value)
        {
            double res=0;
            res = System.Convert.ToDouble(this.readINI(section, name, value.ToString()));
            return res;
        }
        //извлечь значение
        public string readINI(string section, string name, string value)
        {
            int i = 0;
            for (i = 0; posSection != null && i < posSection.Length; ++i)
            {
                //Проверка наличия секции
                if (data[posSection[i]] == "[" + section + "]")
                {
                    break;
                }
            }
            if (posSection != null && i < posSection.Length)
            {
                string name_aspace = "";
                int j = posSection[i] + 1;
                int a;
                if (posSection.Length - 1 == i)
                {
                    a = data.Length;
                }
                else
                {
                    a = posSection[i + 1];
                }
                //поиск переменной
                for (int k = 0; j < a && name_aspace != name; ++j)
                {
                    k = 0;
                    name_aspace = "";
                    while (data[j].Length - 1 > k && data[j][k] != '=')
                    {
                        name_aspace += data[j][k++];
                    }
                    // The value is everything after the first '=', so any later '=' characters
                    // stay in it; k=a=b yields a=b.
                    if (name_aspace == name)//если нашли
                    {
                        name_aspace = "";
                        while (++k < data[j].Length)
                        {
                            name_aspace += data[j][k];
                        }
                        return name_aspace;
                    }
                }
            }
            // Reached when the section or key is absent, returning the caller's default unchanged.
            return value;
        }//
        //удалить запись
        public void delINI(string section, string name)
        {
            // Removes only the first line in the section whose key matches, then reindexes the
            // headers; a missing section or key leaves the contents and isEdit untouched.
            int j = 0;
            for (j = 0; posSection != null && j < posSection.Length; ++j)
            {
                //Проверка наличия секции
                if (data[posSection[j]] == "[" + section + "]")
                {
                    break;
                }
            }
            if (posSection != null && j < posSection.Length)
            {
                string name_aspace = "";
                int i = posSection[j] + 1;
                int a;
                if (posSection.Length - 1 == j)
                {
                    a = data.Length;
                }
                else
                {
                    a = posSection[j + 1];
                }
                //поиск переменной
                for (int k = 0; i < a && name_aspace != name; ++i)
                {
                    k = 0;
                    name_aspace = "";
                    while (data[i].Length - 1 > k && data[i][k] != '=')
                    {
                        name_aspace += data[i][k++];
                    }
                    if (name_aspace == name)//если нашли
                    {
                        isEdit = true;
                        string[] new_data = data;
                        data = new string[new_data.Length - 1];
                        // Copying skips index i, the matching line, which closes the gap and moves
                        // every later header up by one.
                        for (int s = 0, m = 0; m < new_data.Length; ++m)
                        {
                            if (m != i)
                            {
                                data[s] = new_data[m];
                                ++s;
                            }//
                        }
                        //индексируем позиции секций
                        posSection = new int[posSection.Length];
                        int ix = 0;
                        for (int m = 0; m < data.Length; m++)
                        {
                            if (data[m].Length > 0 && data[m][0] == '[')
                            {
                                posSection[ix] = m;
                                ix++;
                            }
                        }
                        break;
                    }
                }
            }
        }///
        private void dispose_managed()
        {
            this.dispose_unmanaged();
        }
        private void dispose_unmanaged()
        {
            this.saveINI();
        }
        /// <summary>
        /// Both paths end in saveINI, so disposing an INI writes any pending edits to disk.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dispose_managed();
            }
            else
            {
                this.dispose_unmanaged();
            }
        }
    }///////////////
}
