/*
 * Parses an underscore-separated file name into leading "+" markers, text parts, a run of
 * day.month.year dates and a count, then rebuilds names from those parts. The constructor never
 * throws: any failure while parsing is swallowed and leaves IsRight false with empty parts.
 * ToString writes the parts back in a fixed order, GetNewFileName does the same with today's date
 * added after the parsed dates, and GetAddFTPName keeps only SubId, the markers and the first
 * date.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LaunchPiPClient
{
    public struct FTPDataFileName
    {
        public string HLminiId;
        public string SubId;
        public DateTime[] Dates;
        public int Count;
        public bool IsProcessedHL;
        public bool IsProcessedHLmini;
        public bool IsFiles;
        public bool Is404;
        public bool IsRight;
        public string FileName;
        public FTPDataFileName(string filename)
        {
            // 01.06.2020_13.10.2020_16.10.2020_2000_HL_HD-AS207G0-TS-275.rte
            // ++01.06.2020_13.10.2020_16.10.2020_2000_HL_HD-AS207G0-TS-275.rte - Был обработан 1 раз в HL и в HL-mini
            // +НЛ_КП_ HL-mini_01.06.2020_15.09.2020_12.10.2020_16.10.2120_2000_RE_HD_AS209G0-TS-260-45_92_79_17_35.rte
            //ТВИ_ТПО_01.06.2020_15.09.2020_12.10.2020_16.10.2120_2000_RE_9_HD_AS307G0-36-16-ITU_77_30.rte
            //01.06.2020_11.10.2020_19.10.2020_740_KL_TVI_TPO_LOT_N1_HD_AS207G0-26-F1(16)_18_6.rte
            //13.10.2020_20.10.2020_7_KL_TS_TPO_1-2_AS307G0-82-1-2_39_1.rte
            // 01.06.2020_ 13.10.2020 _ 16.10.2020 _ 2000 _ RE _HD_AS209G0-TS-260-45_92_79_17_35
            // 13.10.2020_20.10.2020_74_KL_TS_TPO_1-2_AS307G0-82-1-2_46_39
            // 06.10.2020_15.10.2020_156_404_CL.rte

            FileName = filename;
            HLminiId = SubId = "";
            Dates = new DateTime[0];
            Count = 0;
            IsRight = IsFiles = Is404 = IsProcessedHLmini = IsProcessedHL = false;
            // Only the bare name is parsed; FileName keeps the original so the builders reuse its
            // extension.
            filename = Path.GetFileNameWithoutExtension(filename);
            int numberplus = 0;
            List<string> strs = new List<string>();
            List<DateTime> dates = new List<DateTime>();
            string[] r = filename.Split('_');
            try
            {
                // "++" is tested first because "+" would also match it; "++" sets both processed
                // flags, "+" only IsProcessedHLmini.
                if (r[0].StartsWith("++"))
                {
                    numberplus = 2;
                    r[0] = r[0].Substring(2);
                }
                else if (r[0].StartsWith("+"))
                {
                    numberplus = 1;
                    r[0] = r[0].Substring(1);
                }
                int i = 0;
                // Text segments before the first date are collected; running out of segments
                // throws and the name is rejected.
                while (ToDate(r[i]).Year == 1)
                {
                    strs.Add(r[i]);
                    i++;
                }
                dates.Add(ToDate(r[i]));
                i++;
                // Consecutive dates are gathered; the first non-date segment must be an integer
                // count, and anything after it is ignored.
                while (ToDate(r[i]).Year != 1)
                {
                    dates.Add(ToDate(r[i]));
                    i++;

                }
                Count = int.Parse(r[i]);
                // At least one text segment must precede the dates, otherwise this index throws
                // and the name is rejected; a trailing "files" or "404" becomes a flag.
                if (strs[strs.Count - 1] == "files")
                {
                    IsFiles = true;
                    strs.RemoveAt(strs.Count - 1);
                }
                else if (strs[strs.Count - 1] == "404")
                {
                    Is404 = true;
                    strs.RemoveAt(strs.Count - 1);
                }
                // For "+X_Y_Z_01.06.2020_13.10.2020_2000.rte": HLminiId "X", SubId "Y_Z", two
                // dates, Count 2000; with four or more parts both ids stay empty yet IsRight is
                // still set.
                if (strs.Count == 3)
                {
                    HLminiId = strs[0];
                    SubId = strs[1] + "_" + strs[2];
                }
                else if (strs.Count == 2)
                {
                    SubId = strs[0] + "_" + strs[1];
                }
                else if (strs.Count == 1)
                {
                    SubId = strs[0];
                }
                if (numberplus == 1) IsProcessedHLmini = true;
                else if (numberplus == 2) IsProcessedHLmini = IsProcessedHL = true;
                Dates = dates.ToArray();
                IsRight = true;
            }
            catch { }
        }
        private DateTime ToDate(string str)
        {
            try
            {
                string[] s = str.Split('.');
                // Segments are day.month.year, e.g. "16.10.2020"; anything else maps to
                // DateTime.MinValue, whose year is 1.
                return new DateTime(int.Parse(s[2]), int.Parse(s[1]), int.Parse(s[0]));
            }
            catch
            {
                return DateTime.MinValue;
            }

        }

        /// <summary>
        /// For the example above on 16.10.2020 this gives
        /// "+X_Y_Z_01.06.2020_13.10.2020_16.10.2020_2000.rte"; the markers go before the dates,
        /// where the parser expects them.
        /// </summary>
        internal string GetNewFileName()
        {
            StringBuilder d = new StringBuilder();
            if (IsProcessedHL) d.Append("+");
            if (IsProcessedHLmini) d.Append("+");
            if (HLminiId.Length != 0) d.Append(HLminiId + "_");
            d.Append(SubId + "_");
            if (IsFiles) d.Append("files_");
            if (Is404) d.Append("404_");
            foreach (DateTime datetime in Dates) d.Append(datetime.ToString("dd.MM.yyyy_"));
            d.Append(DateTime.Now.ToString("dd.MM.yyyy_"));
            d.Append(Count.ToString() + Path.GetExtension(FileName));
            return d.ToString();
        }
        /// <summary>
        /// Needs a parsed name: on a rejected one Dates is empty and indexing throws.
        /// </summary>
        internal string GetAddFTPName()
        {
            StringBuilder d = new StringBuilder();
            d.Append(SubId + "_");
            if (IsFiles) d.Append("files_");
            if (Is404) d.Append("404_");
            d.Append(Dates[0].ToString("dd.MM.yyyy"));
            d.Append(Path.GetExtension(FileName));
            return d.ToString();
        }

        /// <summary>
        /// For the example above this gives "+X_Y_Z_01.06.2020_13.10.2020_2000.rte".
        /// </summary>
        public override string ToString()
        {
            StringBuilder d = new StringBuilder();
            if (IsProcessedHL) d.Append("+");
            if (IsProcessedHLmini) d.Append("+");
            if (HLminiId.Length != 0) d.Append(HLminiId + "_");
            d.Append(SubId + "_");
            if (IsFiles) d.Append("files_");
            if (Is404) d.Append("404_");
            foreach (DateTime datetime in Dates) d.Append(datetime.ToString("dd.MM.yyyy_"));
            d.Append(Count.ToString() + Path.GetExtension(FileName));
            return d.ToString();
        }
    }
}
