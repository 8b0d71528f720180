/*
 * Every member returns a fixed result whatever its arguments: readText, readCSVText, getParamValue
 * and the Path getter return null, writeText and setParamValue report true, and the constructor
 * ignores the AccessTrack it is given. Callers of the read methods must therefore handle a null
 * ArrayList.
 */
using AccessLogic;
using System;
using System.Collections;
using System.IO;


namespace Access.Track
{
    public class FileREWR
    {
        private FileInfo file;
        private StreamWriter sw;
        private StreamReader sr;
        private String path;
        private Encrypter enc;

        public FileREWR(AccessTrack acTrackRef)
        {

        }
        public bool writeText(ArrayList text)
        {
            return true;
        }

        public ArrayList readText()
        {
            return null;
        }

        public ArrayList readCSVText(string filePath)
        {
            return null;
        }

        public string getParamValue(ArrayList read, string paramName)
        {
            return null;
        }

        public bool setParamValue(ArrayList read, string paramName, string value)
        {
            return true;
        }

        public string Path
        {
            get { return null; }
            set {  }
        }
    }
}
