/*
 * Holds one named, labelled decimal value for a summary line, filled by the constructor and
 * changeable through its properties.
 */
namespace MelveRo.Controls;

    public class TicketSummaryLine
    {
        public string LineName { get; set; }
        public string LineLabel { get; set; }
        public decimal LineValue { get; set; }
        public TicketSummaryLine(string lineName, string lineLabel, decimal lineValue)
        {
            LineName = lineName;
            LineLabel = lineLabel;
            LineValue = lineValue;
        }
    }
