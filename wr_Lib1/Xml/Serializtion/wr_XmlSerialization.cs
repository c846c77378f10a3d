/*
 * Turns an object into XML text and back with XmlSerializer, building a serializer for the runtime
 * type on each call. Deserialising uses the template object only for its type and ignores its
 * values.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace wr_Lib1.Xml.Serializtion
{
    /// <summary>
    /// XML serialisation of an object's public fields and properties (XmlSerializer); ArrayList
    /// items may be strings, numbers, booleans, dates or nested ArrayLists.
    /// </summary>
    public class wr_XmlSerialization
    {
        private string cAllowKey;
        /// <summary>
        /// These are declared so the serializer can write and read them when they appear as
        /// object-typed values, such as ArrayList items.
        /// </summary>
        private static Type[] aExtraTypes = new Type[] { typeof(ArrayList), typeof(DateTime), typeof(decimal) };

        public wr_XmlSerialization(string cKey)
        {
            this.cAllowKey = cKey;
        }

        public string SerialString(object oData)
        {
            // A null oData throws at GetType.
            XmlSerializer mSer = new XmlSerializer(oData.GetType(), aExtraTypes);
            using (StringWriter wText = new StringWriter())
            {
                mSer.Serialize(wText, oData);
                // StringWriter reports UTF-16, so the XML declaration names utf-16.
                return wText.ToString();
            }
        }

        public object DeserialString(string cData, object oTemplate)
        {
            XmlSerializer mSer = new XmlSerializer(oTemplate.GetType(), aExtraTypes);
            using (StringReader rText = new StringReader(cData))
            {
                // The caller casts the result to the template's type. XML that does not match that
                // type throws InvalidOperationException.
                return mSer.Deserialize(rText);
            }
        }
    }
}
