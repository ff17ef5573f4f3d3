/*
 * Reads the program's XML configuration into cAppController state and reports success as a bool,
 * logging any exception through LogWriteEntry instead of throwing it. LoadDeviceDescription and
 * LoadHierachy walk an XmlDocument node by node and fill a list passed by ref. Each of them
 * replaces the caller's list with a new one on entry, so earlier contents are never kept or
 * appended to. LoadMapItem, LoadFamilyDevice and LoadFunctionAvailable deserialize a whole file
 * through XML2Class and store the object in an instance field only when that succeeds, so a failed
 * load leaves the previous value in place. LoadDeviceDescription can also attach factory-reset
 * values read from a SQLite file, matched by hardware ID.
 */
using Calravia.ModBusLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using static PCS.cCommon;
using static System.Windows.Forms.AxHost;
using PCSMakeCurve;
using CParameter_HP = PCSMakeCurve.CParameter_HP;

namespace PCS
{
    public partial class cAppController
    {
        #region Function
        /// <summary>
        /// Builds one cItemCatalogue per INFO_HW element under the NOBODY root, merges units that
        /// duplicate one already loaded, and returns true once the file has been parsed. It returns
        /// false when the file is missing, leaving ListItemCatalogue empty. It also returns false
        /// when any parse step throws, and then the list keeps the items added before the failure.
        /// Names at the outer levels are matched case-sensitively, while the DIFFPOINT subtree and
        /// the HP Value attributes are upper-cased before matching.
        /// </summary>
        private bool LoadDeviceDescription(string FileXML, ref List<cItemCatalogue> ListItemCatalogue, bool LoadResetParam = false)
        {
            try
            {
                // Holds the file-existence result and is later reused for the database read, but
                // only the explicit return statements decide what the caller gets.
                bool lcResult = false;
                XmlDocument doc = new XmlDocument();
                // The list is assigned before the existence check, so a missing file still hands
                // the caller a fresh empty list rather than its old contents.
                ListItemCatalogue = new List<cItemCatalogue>();
                lcResult = File.Exists(FileXML);
                if (lcResult)
                {
                    // Load reads the whole file at once; malformed XML throws here and ends in the
                    // catch block with false.
                    doc.Load(FileXML);

                    // The document's top-level children include the XML declaration and any
                    // comments. The switch ignores everything except the NOBODY element, so a file
                    // with a different root loads nothing and still returns true.
                    foreach (XmlNode colChildNodes in doc.ChildNodes)
                    {
                        switch (colChildNodes.Name)
                        {
                            case "NOBODY":
                                foreach (XmlNode node in colChildNodes.ChildNodes)
                                {
                                    switch (node.Name)
                                    {
                                        case "INFO_HW":
                                            // ID_HWs is created here because the merge step at the
                                            // end appends to it; an INFO_HW without an ID_HW
                                            // attribute leaves it empty.
                                            cItemCatalogue myItemCatalogue = new cItemCatalogue();
                                            myItemCatalogue.ID_HWs = new List<int>();
                                            foreach (XmlAttribute attr in node.Attributes)
                                            {
                                                switch (attr.Name)
                                                {
                                                    case "ID_HW":
                                                        // The group key uses the ID shifted right by 12
                                                        // bits, so IDs that differ only in their low 12 bits
                                                        // share a group. For example, 8193 >> 12 gives 2,
                                                        // which builds the key "Catalogue_group2". A
                                                        // non-numeric value throws and ends the whole load
                                                        // with false.
                                                        int lcID_HW = int.Parse(attr.Value);
                                                        // The glBrandType value picks between two families
                                                        // of string keys that are built from the same group
                                                        // number.
                                                        if (glBrandType == enBrandType.BrandLG)
                                                        {
                                                            myItemCatalogue.GroupDescri = AppController.GetString("Catalogue_groupLG" + (lcID_HW >> 12).ToString());
                                                        }
                                                        else
                                                        {
                                                            myItemCatalogue.GroupDescri = AppController.GetString("Catalogue_group" + (lcID_HW >> 12).ToString());
                                                        }
                                                        // XML allows only one ID_HW attribute per element,
                                                        // so a unit starts with at most one ID here; further
                                                        // IDs arrive only through merging.
                                                        myItemCatalogue.ID_HWs.Add(lcID_HW);
                                                        break;
                                                }
                                            }
                                            foreach (XmlNode colInfo_HW in node.ChildNodes)
                                            {
                                                switch (colInfo_HW.Name)
                                                {
                                                    case "GEN_INFO":
                                                        foreach (XmlNode colGEN_INFO in colInfo_HW.ChildNodes)
                                                        {
                                                            switch (colGEN_INFO.Name)
                                                            {
                                                                case "NAME_HW":
                                                                    foreach (XmlAttribute attr in colGEN_INFO.Attributes)
                                                                    {
                                                                        switch (attr.Name)
                                                                        {
                                                                            case "RESX_BT":
                                                                                // Both the numeric string-table IDs and their
                                                                                // resolved texts are stored; the duplicate check
                                                                                // compares the numbers, not the texts.
                                                                                myItemCatalogue.RESX_BT = int.Parse(attr.Value);
                                                                                myItemCatalogue.strRESX_BT = AppController.GetStringbyIDS(myItemCatalogue.RESX_BT);
                                                                                break;
                                                                            case "RESX_LG":
                                                                                myItemCatalogue.RESX_LG = int.Parse(attr.Value);
                                                                                myItemCatalogue.strRESX_LG = AppController.GetStringbyIDS(myItemCatalogue.RESX_LG);
                                                                                break;
                                                                        }
                                                                    }
                                                                    break;
                                                                case "POWER_SUPPLY":
                                                                    // The element text is parsed as an integer;
                                                                    // surrounding whitespace is accepted, but a decimal
                                                                    // value throws and fails the load.
                                                                    myItemCatalogue.POWER_SUPPLY = int.Parse(colGEN_INFO.InnerText);
                                                                    break;
                                                                case "FUNCTIONSMANAGED":
                                                                    foreach (XmlNode colFUNCTIONSMANAGED in colGEN_INFO.ChildNodes)
                                                                    {
                                                                        switch (colFUNCTIONSMANAGED.Name)
                                                                        {
                                                                            case "UPGRADE":
                                                                                // Only the exact text "1" enables the flag. Texts
                                                                                // such as "true", " 1" or an empty element all give
                                                                                // false, and a missing UPGRADE element leaves the
                                                                                // property untouched.
                                                                                if (colFUNCTIONSMANAGED.InnerText == "1")
                                                                                {
                                                                                    myItemCatalogue.Upgrade = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    myItemCatalogue.Upgrade = false;
                                                                                }
                                                                                break;
                                                                            case "MONITORING":
                                                                                // Uses the same exact-"1" rule as UPGRADE.
                                                                                if (colFUNCTIONSMANAGED.InnerText == "1")
                                                                                {
                                                                                    myItemCatalogue.Monitoring = true;
                                                                                }
                                                                                else
                                                                                {
                                                                                    myItemCatalogue.Monitoring = false;
                                                                                }
                                                                                break;
                                                                        }
                                                                    }
                                                                    break;
                                                                // Each child of PARAMETERS_HP is handled in two
                                                                // stages. The switch first sets the parameter type
                                                                // and may read extra data, and the block after the
                                                                // switch then reads that child's Value elements into
                                                                // PARAMETERS_HP.
                                                                case "PARAMETERS_HP":
                                                                    // enCur_Param and lcTrow are declared outside the
                                                                    // loop over children, so they keep their last values
                                                                    // for every later sibling. That includes a sibling
                                                                    // whose name matches no case, whose Value children
                                                                    // are then stored under the previous type.
                                                                    CParameter_HP.ENTypeParameter enCur_Param = CParameter_HP.ENTypeParameter.typIN;
                                                                    // This flag tells the block after the switch whether
                                                                    // the current child's Value elements should be read
                                                                    // at all; it stays false until the first recognised
                                                                    // child.
                                                                    bool lcTrow = false;
                                                                    foreach (XmlNode colPARAMETERS_HP in colGEN_INFO.ChildNodes)
                                                                    {
                                                                        switch (colPARAMETERS_HP.Name)
                                                                        {
                                                                            case "IN":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIN;
                                                                                lcTrow = true;
                                                                                // A unit is marked as an HP device as soon as an IN
                                                                                // section appears, even an IN with no Value
                                                                                // children.
                                                                                myItemCatalogue.DeviceHP = true;
                                                                                // IN Value children are read twice: here into INs
                                                                                // and ICUByIn, and again after the switch into
                                                                                // PARAMETERS_HP as typIN entries.
                                                                                foreach (XmlNode colItemIn in colPARAMETERS_HP.ChildNodes)
                                                                                {
                                                                                    switch (colItemIn.Name)
                                                                                    {
                                                                                        // This match is case-sensitive, while the later
                                                                                        // PARAMETERS_HP pass upper-cases names. As a result,
                                                                                        // a "VALUE" element gets a PARAMETERS_HP entry but
                                                                                        // no INs or ICUByIn entry.
                                                                                        case "Value":
                                                                                            // A CListIN4ICU is added for every Value element,
                                                                                            // even one without a SingleValue attribute; in that
                                                                                            // case its IN is left as the type initialises it.
                                                                                            CListIN4ICU objListIn4ICU = new CListIN4ICU();

                                                                                            foreach (XmlAttribute attr in colItemIn.Attributes)
                                                                                            {
                                                                                                switch (attr.Name)
                                                                                                {
                                                                                                    case "SingleValue":
                                                                                                        // Convert.ToInt32 on a string parses with the
                                                                                                        // current culture; a fractional value such as "1.5"
                                                                                                        // throws and fails the whole load.
                                                                                                        myItemCatalogue.INs.Add(Convert.ToInt32(attr.Value.ToString()));
                                                                                                        objListIn4ICU.IN = Convert.ToInt32(attr.Value.ToString());
                                                                                                        break;
                                                                                                }
                                                                                            }


                                                                                            // OfType<XmlElement> drops text and comment nodes,
                                                                                            // so every element child counts as an ICU entry
                                                                                            // whatever its name; only its SingleValue attribute
                                                                                            // is read.
                                                                                            foreach (XmlNode colICUByIn in colItemIn.ChildNodes.OfType<XmlElement>())
                                                                                            {
                                                                                                // As an example, a Value element with
                                                                                                // SingleValue="16" holds a child with
                                                                                                // SingleValue="6", which holds children with "1.5"
                                                                                                // and "3". It yields INs [16] and one ICUByIn entry
                                                                                                // with IN 16, ICU 6 and I3s [1.5, 3].
                                                                                                CListICUByIn objListICUByIn = new CListICUByIn();
                                                                                                foreach (XmlAttribute attr in colICUByIn.Attributes)
                                                                                                {
                                                                                                    switch (attr.Name)
                                                                                                    {
                                                                                                        case "SingleValue":
                                                                                                            // The invariant culture makes "6.5" parse the same
                                                                                                            // under any machine locale, while "6,5" would throw.
                                                                                                            objListICUByIn.ICU = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                            break;
                                                                                                    }
                                                                                                }

                                                                                                // Each element child of an ICU entry contributes its
                                                                                                // SingleValue to I3s in document order; children
                                                                                                // without that attribute add nothing.
                                                                                                foreach (XmlNode colI3 in colICUByIn.ChildNodes.OfType<XmlElement>())
                                                                                                {
                                                                                                    foreach (XmlAttribute attr in colI3.Attributes)
                                                                                                    {
                                                                                                        switch (attr.Name)
                                                                                                        {
                                                                                                            case "SingleValue":
                                                                                                                objListICUByIn.I3s.Add(double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture));
                                                                                                                break;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                objListIn4ICU.ICUByIn.Add(objListICUByIn);
                                                                                            }
                                                                                            myItemCatalogue.ICUByIn.Add(objListIn4ICU);
                                                                                            break;
                                                                                    }
                                                                                }
                                                                                break;
                                                                            // The remaining parameter types only set the type
                                                                            // and the flag. Their Value children are all handled
                                                                            // by the shared block after the switch.
                                                                            case "IR":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIR;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "IM":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIM;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "II":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typII;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "TR":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typTR;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "TM":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typTM;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "N":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typN;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "IG":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIG;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "TG":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typTG;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "IDN":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIDN;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "TDN":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typTDN;
                                                                                lcTrow = true;
                                                                                break;
                                                                            case "I3":
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typI3;
                                                                                lcTrow = true;
                                                                                break;
                                                                            // DIFFPOINT is tagged as typIR, so any Value
                                                                            // children it has are stored in PARAMETERS_HP as IR
                                                                            // entries, alongside the DIF point tables read
                                                                            // below.
                                                                            case "DIFFPOINT": // IR
                                                                                enCur_Param = CParameter_HP.ENTypeParameter.typIR;
                                                                                lcTrow = true;
                                                                                #region diff values
                                                                                // Names in this subtree are upper-cased before
                                                                                // matching, so "dif", "Dif" and "DIF" are all
                                                                                // accepted.
                                                                                foreach (XmlNode colDIFFPOINT in colPARAMETERS_HP.ChildNodes)
                                                                                {
                                                                                    switch (colDIFFPOINT.Name.ToUpperInvariant())
                                                                                    {
                                                                                        case "DIF":
                                                                                            foreach (XmlAttribute attr in colDIFFPOINT.Attributes)
                                                                                            {
                                                                                                switch (attr.Name.ToString().ToUpperInvariant())
                                                                                                {
                                                                                                    // A DIF element without a T attribute produces no
                                                                                                    // cConstantDiff, and its TRIP and NO_TRIP children
                                                                                                    // are then never visited.
                                                                                                    case "T":
                                                                                                        cConstantDiff lcConstantDiff = new cConstantDiff();
                                                                                                        lcConstantDiff.T = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                        // Each NO_TRIP or TRIP child becomes a separate
                                                                                                        // point set, so a DIF with two NO_TRIP children
                                                                                                        // holds two entries in PointsNoTrip.
                                                                                                        foreach (XmlNode colT in colDIFFPOINT.ChildNodes)
                                                                                                        {
                                                                                                            switch (colT.Name.ToUpperInvariant())
                                                                                                            {
                                                                                                                case "NO_TRIP":
                                                                                                                    cConstantDiff_Points lcConstantDiff_PointsNoTrip = new cConstantDiff_Points();
                                                                                                                    foreach (XmlNode colTDN_NoTrip in colT.ChildNodes)
                                                                                                                    {
                                                                                                                        switch (colTDN_NoTrip.Name.ToUpperInvariant())
                                                                                                                        {
                                                                                                                            // Only TDN children carrying an IDN attribute become
                                                                                                                            // points; other elements and attributes under
                                                                                                                            // NO_TRIP are ignored.
                                                                                                                            case "TDN":
                                                                                                                                foreach (XmlAttribute attr_TDN_NoTrip in colTDN_NoTrip.Attributes)
                                                                                                                                {
                                                                                                                                    switch (attr_TDN_NoTrip.Name.ToString().ToUpperInvariant())
                                                                                                                                    {
                                                                                                                                        case "IDN":
                                                                                                                                            cConstantDiff_Point lcConstantDiff_Point = new cConstantDiff_Point();
                                                                                                                                            // X comes from the IDN attribute and Y from the TDN
                                                                                                                                            // element's content. For <TDN IDN="0.03">40</TDN>,
                                                                                                                                            // the point is X 0.03 and Y 40. InnerXml is parsed,
                                                                                                                                            // so any markup inside the element makes the parse
                                                                                                                                            // throw.
                                                                                                                                            lcConstantDiff_Point.X = double.Parse(attr_TDN_NoTrip.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                                                            lcConstantDiff_Point.Y = double.Parse(colTDN_NoTrip.InnerXml, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                                                            lcConstantDiff_PointsNoTrip.Points.Add(lcConstantDiff_Point);

                                                                                                                                            break;
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                break;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    // The point set is appended even when it holds no
                                                                                                                    // points, for example for an empty NO_TRIP element.
                                                                                                                    lcConstantDiff.PointsNoTrip.Add(lcConstantDiff_PointsNoTrip);
                                                                                                                    break;
                                                                                                                case "TRIP":
                                                                                                                    // Parsing here matches the NO_TRIP branch, but the
                                                                                                                    // points are collected into PointsTrip instead.
                                                                                                                    cConstantDiff_Points lcConstantDiff_PointsTrip = new cConstantDiff_Points();
                                                                                                                    foreach (XmlNode colTDN_Trip in colT.ChildNodes)
                                                                                                                    {
                                                                                                                        switch (colTDN_Trip.Name.ToUpperInvariant())
                                                                                                                        {
                                                                                                                            case "TDN":
                                                                                                                                foreach (XmlAttribute attr_TDN_Trip in colTDN_Trip.Attributes)
                                                                                                                                {
                                                                                                                                    switch (attr_TDN_Trip.Name.ToString().ToUpperInvariant())
                                                                                                                                    {
                                                                                                                                        case "IDN":
                                                                                                                                            cConstantDiff_Point lcConstantDiff_Point = new cConstantDiff_Point();
                                                                                                                                            lcConstantDiff_Point.X = double.Parse(attr_TDN_Trip.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                                                            lcConstantDiff_Point.Y = double.Parse(colTDN_Trip.InnerXml, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                                                            lcConstantDiff_PointsTrip.Points.Add(lcConstantDiff_Point);

                                                                                                                                            break;
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                break;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    lcConstantDiff.PointsTrip.Add(lcConstantDiff_PointsTrip);
                                                                                                                    break;
                                                                                                            }
                                                                                                        }
                                                                                                        // The cConstantDiff is added only after its whole
                                                                                                        // DIF subtree has been read, one entry per DIF
                                                                                                        // element that has a T attribute, in file order.
                                                                                                        myItemCatalogue.CONSTANT_DIFF.Add(lcConstantDiff);
                                                                                                        break;
                                                                                                }
                                                                                            }
                                                                                            break;
                                                                                    }
                                                                                }
                                                                                #endregion
                                                                                break;
                                                                        }

                                                                        // This block runs for the child just handled by the
                                                                        // switch whenever lcTrow is set. DIF and other
                                                                        // non-Value children are skipped by the name match.
                                                                        if (lcTrow)
                                                                        {
                                                                            foreach (XmlNode colValue in colPARAMETERS_HP.ChildNodes)
                                                                            {
                                                                                switch (colValue.Name.ToUpperInvariant())
                                                                                {
                                                                                    // The upper-cased match accepts "Value", "VALUE" or
                                                                                    // "value".
                                                                                    case "VALUE":
                                                                                        // Each Value element becomes one CParameter_HP
                                                                                        // carrying the current type; attributes it lacks are
                                                                                        // left as the type initialises them.
                                                                                        CParameter_HP objParameter_HP_From_XML = new CParameter_HP();
                                                                                        objParameter_HP_From_XML.TypeParameter = enCur_Param;
                                                                                        foreach (XmlAttribute attr in colValue.Attributes)
                                                                                        {
                                                                                            switch (attr.Name.ToUpperInvariant())
                                                                                            {
                                                                                                case "SINGLEVALUE":
                                                                                                    // SingleValue must be an integer here, even though
                                                                                                    // the other attributes are parsed as doubles; "2.5"
                                                                                                    // throws and fails the load.
                                                                                                    objParameter_HP_From_XML.SingleValue = int.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "VALUEMIN":
                                                                                                    objParameter_HP_From_XML.ValueMin = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "VALUEMAX":
                                                                                                    objParameter_HP_From_XML.ValueMax = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "STEP":
                                                                                                    objParameter_HP_From_XML.Step = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "RANGEMIN":
                                                                                                    objParameter_HP_From_XML.RangeMin = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "RANGEMAX":
                                                                                                    objParameter_HP_From_XML.RangeMax = double.Parse(attr.Value, System.Globalization.CultureInfo.InvariantCulture);
                                                                                                    break;
                                                                                                case "PARAMRIF":
                                                                                                    // ParamRif is kept as raw text; nothing here checks
                                                                                                    // it against other parameters.
                                                                                                    objParameter_HP_From_XML.ParamRif = attr.Value;
                                                                                                    break;
                                                                                            }
                                                                                        }
                                                                                        // Entries are added in document order across all
                                                                                        // parameter sections. An entry's position therefore
                                                                                        // depends on how many Value elements come before it
                                                                                        // in the file, and the duplicate check below reads
                                                                                        // PARAMETERS_HP by position.
                                                                                        myItemCatalogue.PARAMETERS_HP.Add(objParameter_HP_From_XML);
                                                                                        break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    break;
                                                                case "ICU":
                                                                    // Only MIN and MAX children are read; a missing one
                                                                    // leaves the corresponding property untouched.
                                                                    foreach (XmlNode colICU in colGEN_INFO.ChildNodes)
                                                                    {
                                                                        switch (colICU.Name)
                                                                        {
                                                                            case "MIN":
                                                                                // The element text is an integer scaled by 1000, so
                                                                                // MIN 25 gives an IcuMin of 25000. A decimal text
                                                                                // throws.
                                                                                myItemCatalogue.IcuMin = int.Parse(colICU.InnerText) * 1000;
                                                                                break;
                                                                            case "MAX":
                                                                                myItemCatalogue.IcuMax = int.Parse(colICU.InnerText) * 1000;
                                                                                break;
                                                                        }
                                                                    }
                                                                    break;
                                                                case "FAMILYDEVICE":
                                                                    // FAMILYDEVICE is read as a plain integer from the
                                                                    // element text.
                                                                    myItemCatalogue.FamilyDevice = int.Parse(colGEN_INFO.InnerText);
                                                                    break;
                                                                // CONSTANTS is recognised, but nothing is read from
                                                                // it.
                                                                case "CONSTANTS":
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            //inserito controllo unità doppie
                                            var res = ListItemCatalogue.Where(x => x.RESX_BT == myItemCatalogue.RESX_BT && x.RESX_LG == myItemCatalogue.RESX_LG && x.POWER_SUPPLY == myItemCatalogue.POWER_SUPPLY && x.PARAMETERS_HP.ElementAtOrDefault((int)CParameter_HP.ENTypeParameter.typIN)?.SingleValue == myItemCatalogue.PARAMETERS_HP.ElementAtOrDefault((int)CParameter_HP.ENTypeParameter.typIN)?.SingleValue);
                                            // A unit with the same texts, power supply and IN
                                            // SingleValue as one already loaded is merged. Its
                                            // ID_HWs are appended to that entry, and the rest of
                                            // its parsed data is discarded. A unit without a
                                            // PARAMETERS_HP entry at the IN index (no HP values)
                                            // matches only another unit without one.
                                            if (res.Count() > 0)
                                            {
                                                // At most one entry can match, because an item is
                                                // added only when it matches none already listed.
                                                // Since the compared fields are tested for equality,
                                                // two listed entries can never both match a new one.
                                                foreach (cItemCatalogue objCat in res)
                                                {
                                                    // IDs are appended without a duplicate check, so the
                                                    // same ID_HW appearing in two matching INFO_HW
                                                    // blocks is listed twice.
                                                    foreach (int ID_HW in myItemCatalogue.ID_HWs)
                                                    {
                                                        objCat.ID_HWs.Add(ID_HW);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Only units that match no earlier entry become new
                                                // catalogue items, and they are kept in file order.
                                                ListItemCatalogue.Add(myItemCatalogue);
                                            }
                                            break;
                                    }
                                }
                                // XML allows only one root element, so this case runs at most once
                                // per file.
                                break;
                        }
                    }

                    //get defaul value for factory reset param
                    if (LoadResetParam)
                    {
                        // Reset values for all hardware IDs are read in one call from the PCS.DB
                        // SQLite file in the program-data folder and then matched to catalogue
                        // items.
                        List<CFactoryResetParambyID_HW> listFactoryResetParambyID_HWs = new List<CFactoryResetParambyID_HW>();
                        string dbFileName = Path.Combine(lcAppPaths[enPathName.ProgramData], "PCS.DB");
                        Library objLibarary = new Library();

                        // A failed database read skips the assignment below but does not change
                        // the result, because the method returns true afterwards regardless of
                        // lcResult.
                        lcResult = objLibarary.ReadSqliteDbbyID_HW(ref listFactoryResetParambyID_HWs, dbFileName);
                        if (lcResult)
                        {
                            // The loop runs over the merged list, so each catalogue item is looked
                            // up once.
                            foreach (cItemCatalogue item in ListItemCatalogue)
                            {
                                // Only the first ID of each item is looked up, so IDs merged into
                                // it later get no reset values of their own. An item with an empty
                                // ID_HWs throws here, and the method then returns false.
                                CFactoryResetParambyID_HW myItem = listFactoryResetParambyID_HWs.Where(x => x.ID_HW == item.ID_HWs[0]).FirstOrDefault();
                                // Items with no matching database row keep their FactoryResetParam
                                // unchanged.
                                if (myItem != null)
                                {
                                    item.FactoryResetParam = myItem.FactoryResetParam;
                                }
                            }
                        }
                    }

                    // True means the XML was found and parsed; it says nothing about whether
                    // factory-reset values were found.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The log entry records the class name, method name, exception message and stack
                // trace, while the caller sees only false.
                LogWriteEntry(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Builds one cAN_HIERARCHIES per HIERARCHY element under the HIERARCHIES root and returns
        /// false for a missing file or any parse error. Every HIERARCHY is added, even one lacking
        /// some children, whose properties then keep the type's defaults. Names are matched
        /// case-sensitively, and a file with another root yields an empty list and true.
        /// </summary>
        private bool LoadHierachy(string FileXML, ref List<cAN_HIERARCHIES> ListAn_Hierarchies)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // The list is replaced before the existence check, so the caller's previous list
                // is discarded even when the file is missing.
                ListAn_Hierarchies = new List<cAN_HIERARCHIES>();
                bool lcResult = File.Exists(FileXML);
                if (lcResult)
                {
                    // Malformed XML throws here and is reported as false through the catch block.
                    doc.Load(FileXML);

                    foreach (XmlNode colChildNodes in doc.ChildNodes)
                    {
                        switch (colChildNodes.Name)
                        {
                            case "HIERARCHIES":
                                foreach (XmlNode node in colChildNodes.ChildNodes)
                                {
                                    switch (node.Name)
                                    {
                                        case "HIERARCHY":
                                            cAN_HIERARCHIES objAN_Hierarchies = new cAN_HIERARCHIES();
                                            foreach (XmlNode colHierarchy in node.ChildNodes)
                                            {
                                                switch (colHierarchy.Name)
                                                {
                                                    case "ID_HIERARCHY":
                                                        // A non-numeric ID throws, which drops the rest of
                                                        // the file and returns false, while the list keeps
                                                        // the hierarchies added so far.
                                                        objAN_Hierarchies.Id_Hierarchy = int.Parse(
                                                            colHierarchy.InnerText);
                                                        break;
                                                    case "CLASS":
                                                        // The parent ID comes from the CLASS attribute,
                                                        // while the element's own text is a string-table ID
                                                        // that is resolved into the description.
                                                        foreach (XmlAttribute attr in colHierarchy.Attributes)
                                                        {
                                                            switch (attr.Name)
                                                            {
                                                                case "ID_PARENT":
                                                                    objAN_Hierarchies.Id_Parent = int.Parse(attr.Value);
                                                                    break;
                                                            }
                                                        }
                                                        // Non-numeric CLASS text throws here and ends the
                                                        // load with false.
                                                        int lcidStringtable = int.Parse(
                                                            colHierarchy.InnerText);
                                                        // The same GetStringbyIDS lookup is used for the
                                                        // device names in LoadDeviceDescription.
                                                        objAN_Hierarchies.Description = AppController.GetStringbyIDS(lcidStringtable);
                                                        break;
                                                    case "ORDER":
                                                        objAN_Hierarchies.Order = int.Parse(colHierarchy.InnerText);
                                                        break;
                                                }
                                            }
                                            // Hierarchies keep file order; nothing here sorts them
                                            // by Order or checks that ID_PARENT refers to a listed
                                            // ID_HIERARCHY.
                                            ListAn_Hierarchies.Add(objAN_Hierarchies);
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Loads PCS_MapItem.xml from the program-data folder into lcMapItems through XML2Class. It
        /// returns false when the file is missing or deserialization fails, and in both cases
        /// lcMapItems keeps whatever it held before.
        /// </summary>
        private bool LoadMapItem()
        {
            try
            {
                bool lcResult = false;

                string lcPathDirFileMapItem = Path.Combine(lcAppPaths[enPathName.ProgramData], "PCS_MapItem.xml");
                lcResult = File.Exists(lcPathDirFileMapItem);
                if (lcResult)
                {
                    object lcObject = null;
                    // This instance is used only to supply the target type to XML2Class.
                    cMapItems objClass = new cMapItems();
                    // XML2Class fills lcObject through ref, and its bool result becomes this
                    // method's return value.
                    lcResult = XML2Class(lcPathDirFileMapItem, objClass.GetType(), ref lcObject);
                    if (lcResult)
                    {
                        // The cast relies on XML2Class producing an object of the requested type
                        // whenever it reports success.
                        lcMapItems = (cMapItems)lcObject;
                    }
                }
                // The result is false for a missing file; otherwise it is the deserialization
                // result.
                return lcResult;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Follows the LoadMapItem pattern, except that the full file path is taken from lcAppPaths
        /// under FileFamilyDevice instead of being built in the program-data folder. The result is
        /// stored in lcFamilyDeviceList.
        /// </summary>
        private bool LoadFamilyDevice()
        {
            try
            {
                bool lcResult = false;

                string FileFamilyDevice = lcAppPaths[enPathName.FileFamilyDevice];
                lcResult = File.Exists(FileFamilyDevice);
                if (lcResult)
                {
                    object lcObject = null;
                    CFamilyDeviceList objClass = new CFamilyDeviceList();
                    // A false result here skips the assignment and is returned as-is.
                    lcResult = XML2Class(FileFamilyDevice, objClass.GetType(), ref lcObject);
                    if (lcResult)
                    {
                        // The field is assigned only on success, so a failed read leaves the
                        // earlier family list in place.
                        lcFamilyDeviceList = (CFamilyDeviceList)lcObject;
                    }
                }
                return lcResult;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Follows the same pattern for PCS_FunctionAvailable.xml in the program-data folder and
        /// stores a FunctionbyUser in lcFunctionbyUser. False means the file was missing, failed to
        /// deserialize or threw, and in each case the field is unchanged.
        /// </summary>
        private bool LoadFunctionAvailable()
        {
            try
            {
                bool lcResult = false;

                string lcPathDirFileFunctionAvailable = Path.Combine(lcAppPaths[enPathName.ProgramData], "PCS_FunctionAvailable.xml");
                lcResult = File.Exists(lcPathDirFileFunctionAvailable);
                if (lcResult)
                {
                    object lcObject = null;
                    FunctionbyUser objClass = new FunctionbyUser();
                    lcResult = XML2Class(lcPathDirFileFunctionAvailable, objClass.GetType(), ref lcObject);
                    if (lcResult)
                    {
                        // The field is assigned only after a successful read, so callers that
                        // check the return value never see a half-filled object here.
                        lcFunctionbyUser = (FunctionbyUser)lcObject;
                    }
                }
                return lcResult;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while resolving the path, is logged with the
                // method name and reported as false.
                LogWriteEntry(GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        #endregion
    }
}
