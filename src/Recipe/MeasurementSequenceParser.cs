/*
 * Converts between a comma-separated list of MeasurementSequenceEnum names and an array of those
 * values, in both directions. The two Parse overloads undo each other for values that ToString
 * renders as a single name.
 */
using System;
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public static class MeasurementSequenceParser
    {
        public static MeasurementSequenceEnum[] Parse(string sequence)
        {
            string[] split = sequence.Split(',');
            MeasurementSequenceEnum[] output = new MeasurementSequenceEnum[split.Length];
            for (int i = 0; i < split.Length; i++)
            {
                // Enum.Parse is case-sensitive and throws on an unknown name. An empty input
                // splits into one empty element, so it throws as well.
                output[i] = (MeasurementSequenceEnum)Enum.Parse(typeof (MeasurementSequenceEnum), split[i]);
            }
            return output;
        }

        public static string Parse(MeasurementSequenceEnum[] sequences)
        {
            string output = string.Empty;
            for (int i = 0; i < sequences.Length; i++)
            {
                output += sequences[i].ToString();
                output += ",";
            }
            if (output.Length > 0)
            {
                // Drops the trailing comma, so [X, Y] becomes "X,Y". An empty array leaves output
                // empty and returns "".
                output = output.Remove(output.Length - 1);
            }
            return output;
        }
    }
}
