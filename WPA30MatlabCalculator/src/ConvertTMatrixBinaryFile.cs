/*
 * Converts between TMatrixBinaryFile and a 1x1 MATLAB struct with ObjectName, FileName, Dimensions
 * and Type fields, so simulation files can be passed to compiled MATLAB functions and read back
 * from them.
 */
using WPA30MatlabCalculator.ExtensionMethods;
using System;
using System.Linq;

using BelteTroTypes;
using MathWorks.MATLAB.NET.Arrays;

namespace WPA30MatlabCalculator
{
    public static class ConvertTMatrixBinaryFile
    {
        public static TMatrixBinaryFile FromMWStructArray(this MWStructArray myArray)
        {
            TMatrixBinaryFile result = new TMatrixBinaryFile();

            result.ObjectName = null;
            result.FileName = null;
            result.Dimensions = null;
            result.Type = null;

            // A null struct yields a result whose four members all stay null.
            if (myArray != null)
            {
                result.ObjectName = myArray["ObjectName"].ToString();
                result.FileName = new TemporaryFile(myArray["FileName"].ToString());

                MWNumericArray dims = (MWNumericArray)myArray["Dimensions"].ToArray();
                result.Dimensions = new int[dims.NumberOfElements];

                for(int i = 0; i < dims.NumberOfElements; i ++)
                {
                    // MATLAB arrays are indexed from 1, so element i of the C# array comes from
                    // linear index i + 1.
                    result.Dimensions[i] = dims[i + 1].ToScalarInteger();
                }

                result.Type = myArray["Type"].ToString();

            }

            return result;
        }

        public static MWStructArray ToMWStructArray(this TMatrixBinaryFile bin_file)
        {
            int numRows = 1;
            int numCols = 1;
            MWStructArray result = new MWStructArray(numRows, numCols, new string[]{"ObjectName", "FileName", "Dimensions", "Type"});
            
            result["ObjectName"] = bin_file.ObjectName;
            // FileName and Dimensions must be non-null here, since both are dereferenced.
            result["FileName"] = bin_file.FileName.Path;

            // Dimensions goes out as a 1xN row vector; for example {100, 5, 3} becomes a 1x3
            // numeric array filled at indices 1 to 3.
            int[] dims = {1, bin_file.Dimensions.Length};
            MWNumericArray dimsArray = new MWNumericArray(dims);
            for (int i = 0; i < bin_file.Dimensions.Length; i++)
            {
                dimsArray[i + 1] = bin_file.Dimensions[i];
            }
            result["Dimensions"] = dimsArray;

            result["Type"] = bin_file.Type;

            return result;

        }
    }
}
