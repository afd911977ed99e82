/*
 * Builds comma-separated text series for charting a patient's counts by day. These are one quoted
 * date label per day, ANC and WBC values in the same order, and a flat 1500 line with one point
 * per day. AddResults does all the work and appends to any text already present.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaldeRa.Talmevik.Data.Common.TestResults;

namespace CaldeRa.Talmevik.Registry.Models.Patients.TestResults
{
    public class TestResultChartViewModel
    {
        public TestResultChartViewModel() { }

        public string Labels { get; set; }

        public string AncData { get; set; }

        public string WbcData { get; set; }

        public string Line1500 { get; set; }

        public void AddResults(List<TestResult> results)
        {
            // Sort by collection dates
            var sortedResults = new SortedList<DateTime, int?[]>();
            // Results are keyed by date without time, so several results on one day collapse into
            // one point. The last one in input order sets both counts, e.g. 1800 then 2100 on the
            // same day keeps 2100.
            foreach(var result in results)
            {
                if(!sortedResults.ContainsKey(result.CollectionDate.Date))
                {
                    sortedResults.Add(result.CollectionDate.Date, new int?[2]);
                }
                sortedResults[result.CollectionDate.Date][0] = result.AncResult;
                sortedResults[result.CollectionDate.Date][1] = result.WbcResult;
            }

            // Create Dates, Anc, and Wbc strings
            foreach(var key in sortedResults.Keys)
            {
                // An empty Labels marks the first point, which is written without a leading comma.
                if(string.IsNullOrWhiteSpace(Labels))
                {
                    Labels = string.Format("'{0}'", key.ToShortDateString());
                    AncData = string.Format("{0}", sortedResults[key][0]);
                    WbcData = string.Format("{0}", sortedResults[key][1]);
                }
                else
                {
                    Labels += string.Format(",'{0}'", key.ToShortDateString());

                    // Counts below 1 are written as the word null instead of a number.
                    if (sortedResults[key][0] < 1)
                    {
                        AncData += ",null";
                    }
                    else
                    {
                        AncData += string.Format(",{0}",sortedResults[key][0]);
                    }

                    if (sortedResults[key][1] < 1)
                    {
                        WbcData += ",null";
                    }
                    else
                    {
                        WbcData += string.Format(",{0}", sortedResults[key][1]);
                    }
                }
            }

            //ANC Line

            for(int i = 0 ; i < sortedResults.Count ; i++)
            {
                // One 1500 per sorted date keeps the line as long as the label series, e.g. three
                // days give 1500,1500,1500.
                if (i == 0)
                {
                    Line1500 = "1500";
                }
                else
                {
                    Line1500 += ",1500";
                }
            }
        }
    }
}
