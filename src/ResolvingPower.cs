/*
 * Reads display timing presets from resolvingPower.xml in the application startup folder. It
 * serves them as a list of preset names, a per-preset dictionary of timing values, and a logging
 * flag. All three public methods share static state that readXMLData fills on first use, so
 * callers need no explicit load call, and the file is read once and then kept for the life of the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace EDID_Wizard
{
    class ResolvingPower
    {
        static XmlNode rootXn = null;
        static XmlNodeList list = null;
        static string logFlg = string.Empty;

        /// <summary>
        /// Expects a root element holding data elements and a logFlg element; if root or logFlg is
        /// missing, the chained calls throw NullReferenceException.
        /// </summary>
        public static void readXMLData()
        {
            XmlDocument xd = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities referenced by
            // the file.
            xd.XmlResolver = null;
            xd.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "resolvingPower.xml"));
            rootXn = xd.SelectSingleNode("root");
            list = rootXn.SelectNodes("data");
            logFlg = rootXn.SelectSingleNode("logFlg").InnerText;
        }

        public static bool getLogFlg() 
        {
            // Empty means not loaded yet. If the logFlg text in the file is itself empty, the file
            // is re-read on every call and Convert.ToBoolean then throws FormatException.
            if (logFlg.Equals(string.Empty))
            {
                readXMLData();
            }
            // Convert.ToBoolean accepts True or False in any letter case; any other text throws
            // FormatException.
            return Convert.ToBoolean(logFlg);
        }

        public static List<string> getResolvingPower()
        {
            if (list == null)
            {
                readXMLData();
            }
            List<string> resolvingPowerList = new List<string>();
            // Names come back in document order; a data element without a name attribute throws
            // NullReferenceException.
            foreach (XmlNode xn in list)
            {
                resolvingPowerList.Add(xn.Attributes["name"].Value);
            }
            return resolvingPowerList;
        }

        public static Dictionary<string, string> getResolvingPowerDetail(string resolvingPower)
        {
            if (list == null)
            {
                readXMLData();
            }
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (XmlNode xn in list)
            {
                string str = xn.Attributes["name"].Value;
                // The match is case-sensitive and ordinal, and the break means only the first data
                // element with that name is used. If none matches, the returned dictionary is
                // empty.
                if (str.Equals(resolvingPower))
                {
                    XmlNode xnode;
                    // Each key equals the child element name it is read from. A missing child
                    // throws NullReferenceException on InnerText, so the caller gets no partial
                    // result.
                    xnode = xn.SelectSingleNode("PixelClock");
                    dic.Add("PixelClock", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HActivePixel");
                    dic.Add("HActivePixel", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VActivePixel");
                    dic.Add("VActivePixel", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HBlankingTime");
                    dic.Add("HBlankingTime", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VBlankingTime");
                    dic.Add("VBlankingTime", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HSyncOffset");
                    dic.Add("HSyncOffset", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VSyncOffset");
                    dic.Add("VSyncOffset", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HSyncWidth");
                    dic.Add("HSyncWidth", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VSyncWidth");
                    dic.Add("VSyncWidth", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HDisplaySize");
                    dic.Add("HDisplaySize", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VDisplaySize");
                    dic.Add("VDisplaySize", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HBorder");
                    dic.Add("HBorder", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VBorder");
                    dic.Add("VBorder", xnode.InnerText);

                    xnode = xn.SelectSingleNode("Interlaced");
                    dic.Add("Interlaced", xnode.InnerText);

                    xnode = xn.SelectSingleNode("StereoMode");
                    dic.Add("StereoMode", xnode.InnerText);

                    xnode = xn.SelectSingleNode("PVsyncPolarity");
                    dic.Add("PVsyncPolarity", xnode.InnerText);

                    xnode = xn.SelectSingleNode("PHsyncPolarity");
                    dic.Add("PHsyncPolarity", xnode.InnerText);

                    xnode = xn.SelectSingleNode("HFrequency");
                    dic.Add("HFrequency", xnode.InnerText);

                    xnode = xn.SelectSingleNode("VFrequency");
                    dic.Add("VFrequency", xnode.InnerText);

                    break;
                }
            }
            return dic;
        }
    }
}
