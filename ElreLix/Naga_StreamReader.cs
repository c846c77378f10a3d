/*
 * Reads a text file into an object array holding one string per line, in file order.
 */
using System.IO;
using System.Collections;

namespace ElreLix
{
    public class Naga_StreamReader
    {
        public object[] ReadLine(string cFile)
        {
            object[] objectReturn = new object[0];
            ArrayList arrayList = new ArrayList();
            // Any exception, for example from a missing file, is swallowed and an empty array is
            // returned, so callers cannot tell a failed read from an empty file.
            try
            {
                StreamReader objReader = new StreamReader(cFile);
                while (objReader.Peek() >= 0)
                {
                    arrayList.Add(objReader.ReadLine());
                }
                objReader.Close();

                objectReturn = arrayList.ToArray() ;
            }
            catch
            {
            }
            return objectReturn;
        }

    }
}
