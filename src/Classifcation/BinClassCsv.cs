/*
 * Turns a comma-separated bin table into BinClassesParameterItem objects: the first line is the
 * header and each later line becomes one item. Each cell is routed by its header name. Names
 * containing Variable, Min or Max fill a judge slot chosen by the name's final digit, and any
 * other name sets the same-named public property by reflection. The Min and Max handlers read the
 * slot's Variable, so a slot's Variable column has to come before its Min and Max columns;
 * otherwise the slot still holds the constructor's "-" and both bounds become 0.
 */
using Brinofen.Common.Extension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Brinofen.Pvc.Parameter.Classifcation
{
    public static class BinClassCsv
    {
        public static List<BinClassesParameterItem> Read(string path)
        {
            string[] lines = File.ReadAllLines(path);
            return Parse(lines);
        }

        private static List<BinClassesParameterItem> Parse(string[] lines)
        {
            List<BinClassesParameterItem> bins = new List<BinClassesParameterItem>();
            // Splits on plain commas with no quote handling, so a cell containing a comma shifts
            // every later column. An empty file throws here because lines[0] does not exist.
            string[] header = lines[0].Split(',');
            for (int n=1;n< lines.Length; n++)
            {
                BinClassesParameterItem item = new BinClassesParameterItem();
                var values = lines[n].Split(',');
                // Each row, a blank trailing line included, must have at least as many cells as
                // the header, or values[m] throws IndexOutOfRangeException; extra cells are
                // ignored.
                for(int m = 0; m < header.Length; m++)
                {
                    string name = header[m];
                    string value = values[m];
                    Generate(item, name, value);
                }
                bins.Add(item);
            }
            return bins;
        }

        private static int GetJudgeIndex(string field)
        {
            // Uses only the last character, so "Min3" gives slot 2 and "Variable1" gives slot 0. A
            // name ending in 0 gives -1, which makes array.GetValue throw.
            char c = field.Last();
            return c - '0' - 1;
        }

        private static void Generate(object data, string field, string value)
        {
            BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public;
            // The Contains checks run in this order, so any header containing "Min" or "Max", not
            // only judge columns, is sent to a judge slot.
            if (field.Contains("Variable"))
            {
                int index = GetJudgeIndex(field);
                Type type = data.GetType();
                PropertyInfo info = type.GetProperty("Judge", flags);
                Array array = (Array)info.GetValue(data);
                BinClassesJudgeItem item = (BinClassesJudgeItem)array.GetValue(index);
                // An empty Variable cell becomes "-", the marker that GetBin and GetClass skip.
                if(value=="")
                {
                    value = "-";
                }
                item.Variable = value.FirstCharToUpper();
            }
            else if (field.Contains("Min"))
            {
                int index = GetJudgeIndex(field);
                Type type = data.GetType();
                PropertyInfo info = type.GetProperty("Judge", flags);
                Array array = (Array)info.GetValue(data);
                BinClassesJudgeItem item = (BinClassesJudgeItem)array.GetValue(index);
                // A disabled slot gets a 0 bound whatever the cell says. For an active slot, a
                // blank or "-" Min becomes -9999, so Min "" with Max "9.5" accepts anything up to
                // 9.5. Double.Parse uses the current culture and throws on other text.
                if(item.Variable=="-")
                {
                    value = "0";
                }
                else
                {
                    if (value == ""||value=="-")
                    {
                        value = "-9999";
                    }
                }
                item.Min = Double.Parse(value);
            }
            else if (field.Contains("Max"))
            {
                int index = GetJudgeIndex(field);
                Type type = data.GetType();
                PropertyInfo info = type.GetProperty("Judge", flags);
                Array array = (Array)info.GetValue(data);
                BinClassesJudgeItem item = (BinClassesJudgeItem)array.GetValue(index);
                if (item.Variable == "-")
                {
                    value = "0";
                }
                else
                {
                    if (value == "" || value == "-")
                    {
                        value = "9999";
                    }
                }
                item.Max = Double.Parse(value);
            }
            else
            {
                Type type = data.GetType();
                // DeclaredOnly limits lookup to properties declared on the item's own class. An
                // unknown header name gives null here, and the next line then throws
                // NullReferenceException.
                PropertyInfo info = type.GetProperty(field, flags);
                if (info.PropertyType.IsBoolean())
                {
                    // "1", "true" in any case, and an empty cell all read as true; any other text
                    // is false.
                    info.SetValue(data, value == "1" || value.ToLower()=="true"||value=="");
                }
                else
                {
                    // Other property types go through their TypeDescriptor converter, so Bin "3"
                    // becomes the int 3; text the converter rejects throws.
                    TypeConverter converter = TypeDescriptor.GetConverter(info.PropertyType);
                    info.SetValue(data, converter.ConvertFrom(value));
                }
            }
        }
    }
}
