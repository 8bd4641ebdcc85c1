/*
 * Builds ZedGraph charts inside WinForms panels and returns each chart's PrintDocument, set to
 * landscape for every chart except the pie chart. Each graph method replaces the panel's chart
 * control through ZedGraphInPanel and adds its curves or bars. Most of them also register a graph
 * type with GetScale before plotting and pass the pane's resulting Y range to GetScaleValue
 * afterwards. Y-axis scale state lives in static dictionaries shared by all panels, keyed by panel
 * name plus graph type, so one panel keeps a separate scale for each kind of graph. ScaleColor,
 * GetScale, SetScale and IsScaled look up the panel's type first, so they throw
 * KeyNotFoundException until a graph has been drawn in that panel.
 */
using System;
using System.Collections.Generic;
using BudgetBusiness;
using ZedGraph;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace BudgetInterface
{
    /// <summary>
    /// Abstract with only static members, so it is used purely through the class name. The scale
    /// dictionaries below are shared by every panel and every graph in the process.
    /// </summary>
    abstract class Graphs
    {
        /// <summary>
        /// Manual [min, max] range for each scale key. While a key is on auto, GetScaleValue keeps
        /// copying the latest automatic range into this array, so switching to manual starts from
        /// the range currently on screen.
        /// </summary>
        static Dictionary<string, double[]> ScaleManual=new Dictionary<string,double[]>();
        /// <summary>
        /// Last [min, max] Y range handed to GetScaleValue for each scale key. The public GetScale
        /// reads it back.
        /// </summary>
        static Dictionary<string, double[]> ScaleAuto = new Dictionary<string, double[]>();
        /// <summary>
        /// True while a scale key follows ZedGraph's automatic range. It is public so callers can
        /// read the flag directly. Keys are added by GetScaleValue on a first draw, or by SetScale.
        /// </summary>
        public static Dictionary<string, bool> ScaleIsAuto = new Dictionary<string, bool>();
        /// <summary>
        /// Maps a panel name to the graph type last drawn in it. The scale key is the two joined
        /// together, e.g. panel "pnlGraph" showing "balance" uses the key "pnlGraphbalance".
        /// </summary>
        static Dictionary<string, string> ScalePanelType = new Dictionary<string, string>();
        /// <summary>
        /// Colour for scale indicators: black when the panel's current scale is automatic, red when
        /// a manual range is in force. Throws KeyNotFoundException if the panel has no registered
        /// type or its key has no mode entry yet.
        /// </summary>
        public static System.Drawing.Color ScaleColor(Panel pnl)
        {
            if (Graphs.ScaleIsAuto[pnl.Name + Graphs.ScalePanelType[pnl.Name]])
                return System.Drawing.Color.Black;
            else
                return System.Drawing.Color.Red;
        }

        /// <summary>
        /// Returns whether the panel's current scale is automatic and passes out both the stored
        /// manual range and the last automatic range. All four dictionaries must already hold the
        /// key, which happens once a graph in this panel has reached GetScaleValue.
        /// </summary>
        public static bool GetScale(Panel pnl, out double min, out double max, out double minAuto, out double maxAuto)
        {
            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];
            min = Graphs.ScaleManual[ScaleName][0];
            max = Graphs.ScaleManual[ScaleName][1];
            minAuto = Graphs.ScaleAuto[ScaleName][0];
            maxAuto = Graphs.ScaleAuto[ScaleName][1];
            return Graphs.ScaleIsAuto[ScaleName];
        }

        /// <summary>
        /// Records the graph type now shown in the panel, so later lookups by panel alone resolve
        /// to this type's scale key.
        /// </summary>
        private static void AddScale(Panel pnl, string GraphTYpe)
        {
            
            if (!Graphs.ScalePanelType.ContainsKey(pnl.Name))
                Graphs.ScalePanelType.Add(pnl.Name, GraphTYpe);

            Graphs.ScalePanelType[pnl.Name] = GraphTYpe;
            
        }

        /// <summary>
        /// Stores the user's choice for the panel's current scale key. With IsAuto false the range
        /// is saved as a fresh array. With IsAuto true the old manual array is left as it is, and
        /// GetScaleValue overwrites its contents on the next draw. Nothing on the pane changes
        /// here, so the graph must be redrawn to show the result.
        /// </summary>
        public static void SetScale(Panel pnl,bool IsAuto, double min, double max)
        {
            
        
            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];
            
            Graphs.ScaleIsAuto[ScaleName] = IsAuto;
            if (!IsAuto)
            {
                double[] d = new double[] { min, max };
                Graphs.ScaleManual[ScaleName] = d;  
            }
        }

        /// <summary>
        /// Forgets the manual, automatic and mode entries for the panel's current graph type, so
        /// the next draw recreates the key in automatic mode. A panel that was never drawn returns
        /// quietly, and the panel-to-type mapping is kept.
        /// </summary>
        public static void ResetScale(Panel pnl)
        {
            if (!Graphs.ScalePanelType.ContainsKey(pnl.Name))
                return;

            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];

            if (Graphs.ScaleManual.ContainsKey(ScaleName))
            {
                // Dictionary.Remove on a missing key just returns false, so a key absent from
                // ScaleAuto or ScaleIsAuto does not throw here.
                Graphs.ScaleManual.Remove(ScaleName);
                Graphs.ScaleAuto.Remove(ScaleName);
                Graphs.ScaleIsAuto.Remove(ScaleName);

            }
        }

        /// <summary>
        /// Clears the scale settings of every panel at once by replacing the three scale
        /// dictionaries. ScalePanelType survives, so each panel keeps its last graph type.
        /// </summary>
        public static void ResetScale()
        {
            Graphs.ScaleManual = new Dictionary<string, double[]>();
            Graphs.ScaleAuto = new Dictionary<string, double[]>();
            Graphs.ScaleIsAuto = new Dictionary<string, bool>();

        }


        /// <summary>
        /// True only when a manual range is stored and the key is not on auto. The ScaleIsAuto
        /// lookup runs only after ContainsKey succeeds, but the ScalePanelType lookup still throws
        /// for a panel that was never drawn.
        /// </summary>
        public static bool IsScaled(Panel pnl)
        {
            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];
            return Graphs.ScaleManual.ContainsKey(ScaleName) && !Graphs.ScaleIsAuto[ScaleName];
        }

        enum EGraphType
        {
            Bar,
            Line
        }


        /// <summary>
        /// Called at the start of each graph builder. It registers the panel's graph type, then
        /// sets the Y axes from the stored scale before any data is added.
        /// </summary>
        private static void GetScale(GraphPane Pane, Panel pnl, string GraphType)
        {
            Graphs.AddScale(pnl, GraphType);
            Graphs.GetScale(Pane, pnl);
        }

        /// <summary>
        /// Applies a stored manual range to both Y and Y2 so the two axes match, then returns
        /// early. In every other case, including a key not seen before, both axes are switched to
        /// automatic min and max.
        /// </summary>
        private static void GetScale(GraphPane Pane, Panel pnl)
        {
            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];


            if (Graphs.ScaleManual.ContainsKey(ScaleName))
            {
                if (!Graphs.ScaleIsAuto[ScaleName])
                {
                    Pane.YAxis.Scale.Min = Graphs.ScaleManual[ScaleName][0];
                    Pane.YAxis.Scale.Max = Graphs.ScaleManual[ScaleName][1];


                    Pane.Y2Axis.Scale.Min = Graphs.ScaleManual[ScaleName][0];
                    Pane.Y2Axis.Scale.Max = Graphs.ScaleManual[ScaleName][1];
                    return;
                }
            }
            Pane.YAxis.Scale.MinAuto = true;
            Pane.YAxis.Scale.MaxAuto = true;

            Pane.Y2Axis.Scale.MinAuto = true;
            Pane.Y2Axis.Scale.MaxAuto = true;
        }

        /// <summary>
        /// Called after data is plotted, with the pane's current Y range. On first sight of a key
        /// it creates all three entries in automatic mode; after that it only refreshes the
        /// automatic range. In auto mode the range is also copied into the manual array and the
        /// pane is left alone. In manual mode the stored range is forced onto both Y axes. Example:
        /// a first call with 0 and 5000 leaves ScaleAuto [0, 5000], ScaleManual [0, 5000] and
        /// ScaleIsAuto true.
        /// </summary>
        public static void GetScaleValue(GraphPane Pane, Panel pnl, double min, double max)
        {
            double[] newScale = new double[2];
            newScale[0] = min;
            newScale[1] = max;

            string ScaleName = pnl.Name + Graphs.ScalePanelType[pnl.Name];

            if (!Graphs.ScaleAuto.ContainsKey(ScaleName))
            {
                // The automatic and manual entries get separate arrays, so writing into the manual
                // one below never changes the recorded automatic range.
                double[] newS = new double[2];
                Graphs.ScaleAuto.Add(ScaleName, newScale);
                Graphs.ScaleManual.Add(ScaleName, newS);
                Graphs.ScaleIsAuto.Add(ScaleName, true);
            }
            else
                Graphs.ScaleAuto[ScaleName] = newScale;

            if (Graphs.ScaleIsAuto[ScaleName])
            {
                Graphs.ScaleManual[ScaleName][0] = min;
                Graphs.ScaleManual[ScaleName][1] = max;
                return;
            }

            Pane.YAxis.Scale.Min = Graphs.ScaleManual[ScaleName][0];
            Pane.YAxis.Scale.Max = Graphs.ScaleManual[ScaleName][1];

            Pane.Y2Axis.Scale.Min = Graphs.ScaleManual[ScaleName][0];
            Pane.Y2Axis.Scale.Max = Graphs.ScaleManual[ScaleName][1];

        }


        /// <summary>
        /// Swaps the panel's chart for a new ZedGraphControl docked to fill the panel. Only the
        /// first ZedGraphControl found among the panel's children is removed before the new one is
        /// added. Tooltips show point values with the currency prefix, e.g. "$" turns 1234.5 into
        /// "$1,234.50". The widegraph flag only changes the title size, through SetTextsize.
        /// </summary>
        private static ZedGraphControl ZedGraphInPanel(Panel InPanel, string Currency, bool widegraph)
        {
            ZedGraphControl graph = null;

            foreach (Control ctl in InPanel.Controls)
            {
                if(ctl is ZedGraphControl)
                {
                    graph = (ZedGraphControl)ctl;
                    break;
                }
            }
            
            if(graph!=null)
                InPanel.Controls.Remove(graph);


            graph = new ZedGraphControl();
            graph.AutoSize = true;
            graph.PointDateFormat = BudDS.DateFormat;
            graph.PointValueFormat = Currency+"#,##0.00";
            graph.IsShowPointValues = true;
            graph.BorderStyle = BorderStyle.None;
            graph.Dock = DockStyle.Fill;
            GraphPane graphPane1 = graph.GraphPane;

            graphPane1.Legend.IsVisible = false;
            Graphs.SetTextsize(graph, widegraph);
            graph.IsSynchronizeXAxes = true;
            // The right-hand Y axis is shown. Whenever GetScale and GetScaleValue set the left
            // axis, they set this one to the same range.
            graphPane1.Y2Axis.IsVisible = true;
            InPanel.Controls.Add(graph);
            graph.GraphPane.GraphObjList.Clear();
            return graph;
        }

        /// <summary>
        /// Fixes the graph's font sizes. The sizes are set before IsFontsScaled is turned on, so
        /// ZedGraph scales them with the pane size. Mag 0 and IsUseTenPower false keep Y labels in
        /// full units instead of using a power-of-ten multiplier.
        /// </summary>
        private static void SetTextsize(ZedGraphControl Graph, bool widegraph)
        {
            //Now on the Graph the font size will be consistent
            Graph.Font = new Font("Microsoft Sans Serif", 18.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // Wide graphs get a 26-point title; all others get 20.
            if (widegraph)
                //Set the font size before IsFontsScaled
                Graph.GraphPane.Title.FontSpec.Size = 26;
            else
                //Set the font size before IsFontsScaled
                Graph.GraphPane.Title.FontSpec.Size = 20;

            Graph.GraphPane.XAxis.Scale.FontSpec.Size = 20;
            Graph.GraphPane.YAxis.Scale.FontSpec.Size = 20;
            Graph.GraphPane.Y2Axis.Scale.FontSpec.Size = 20;

            Graph.GraphPane.XAxis.Title.FontSpec.Size = 20;
            Graph.GraphPane.YAxis.Title.FontSpec.Size = 20;


            Graph.GraphPane.Legend.FontSpec.Size = 16;

            Graph.IsSynchronizeYAxes = true;

            Graph.GraphPane.YAxis.Scale.IsUseTenPower = false;
            Graph.GraphPane.YAxis.Scale.Mag = 0;

            Graph.GraphPane.Y2Axis.Scale.Mag = 0;

            Graph.GraphPane.IsFontsScaled = true;
            Graph.GraphPane.Border.IsVisible = false;


        }


        /// <summary>
        /// Line-type charts always use the wide title size.
        /// </summary>
        private static ZedGraphControl LineGraphInPanel(
            Panel InPanel,
            string Currency
            )
        {

            return Graphs.ZedGraphInPanel(InPanel, Currency, true);
        }


        /// <summary>
        /// Always returns two empty strings and never reads Dates, so the balance X-axis title is
        /// just xaxisTitle padded with spaces.
        /// </summary>
        private static void GetNMonths(out string History, out string Future, DateTime[] Dates)
        {
            History = "";
            Future = "";
        }

        /// <summary>
        /// Draws one filled, stacked line per heading over the date range. Results and
        /// HeadingColors are indexed by heading position, so each needs at least Headings.Count
        /// entries. X ticks depend on the length of dr: daily under 132 days, monthly under 2000
        /// days, and beyond that ZedGraph picks the step while the date format loses its day
        /// characters.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphInterest(
            string Title,
            Panel InPanel,
            out ZedGraphControl Graph,
            string Currency,
            List< Dictionary<DateTime, float>> Results,
            List<string> Headings,
            List<Color> HeadingColors,
            DateRange dr,
            DateTime PaidDate)
        {

            Graph = Graphs.LineGraphInPanel(InPanel,
                Currency
                );

            GraphPane graphPane1 = Graph.GraphPane;
            Graphs.GetScale(graphPane1, InPanel, "Interest");



            ///////////////////////////////
            ///graph the data!!!!
            ///////////////////////////////
            graphPane1.Legend.IsVisible = true;
            graphPane1.Title.Text = Title;
            graphPane1.BarSettings.ClusterScaleWidth = 1;
            graphPane1.XAxis.Type = AxisType.Date;
            graphPane1.XAxis.Scale.Format = BudDS.DateFormat;
            graphPane1.XAxis.Title.Text = "Date";
            graphPane1.YAxis.Title.Text = Currency;
            // Daily ticks aim at about ten labels, e.g. 90 days gives a step of 9. A step that
            // comes out as zero is raised to 1.
            if (dr.nDays < 132)
            {
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Day;
                graphPane1.XAxis.Scale.Format = BudDS.DateFormat;
                graphPane1.XAxis.Scale.MajorStep = dr.nDays / 10;
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;

            }
            else if (dr.nDays < 2000)
            {
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Month;
                // The monthly step spreads about 21 labels over the range. Example: 730 days is
                // 730 / 30.4 = 24.0 months, divided by 21 gives 1.14, and the ceiling is 2 months
                // per tick.
                graphPane1.XAxis.Scale.MajorStep = (Math.Ceiling((dr.nDays / 30.4) / 21));
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;

                graphPane1.XAxis.Scale.MinorStep = 1;
            }
            else
            {
                // Removing every "d" from the date format drops the day-of-month fields for long
                // ranges.
                graphPane1.XAxis.Scale.Format = BudDS.DateFormat.Replace("d", "");
            }

            graphPane1.YAxis.Scale.Format = "#,##0";
            graphPane1.Y2Axis.Scale.Format = "#,##0";
            // Curves are cleared and the axes recalculated on the empty pane before any data is
            // added.
            graphPane1.CurveList.Clear();
            Graph.AxisChange();
            // Stacked lines: each curve's values are drawn on top of the curves added before it,
            // so the top edge shows the running total.
            graphPane1.LineType = LineType.Stack;

            for (int n = 0; n <= Headings.Count - 1; n++)
            {
                PointPairList PointsByMonth = GetGraphPoints(Results[n],false);
                LineItem curvenormal = graphPane1.AddCurve(Headings[n], PointsByMonth, HeadingColors[n], SymbolType.Default);
                // Using the same colour at both ends of the fill gives a solid area under each
                // line.
                curvenormal.Line.Fill = new Fill(HeadingColors[n], HeadingColors[n], -0.0F);
            }

            //work out if scaling is in place, APPLY THE SCALING

            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);


            // The X range starts one day before the first date so the first point does not sit on
            // the left edge, and it ends at the exclusive end date.
            graphPane1.XAxis.Scale.Min = (new XDate(dr.StartDate.AddDays(-1))).XLDate;
            graphPane1.XAxis.Scale.Max = (new XDate(dr.EndDateExcl)).XLDate;


            // Recalculates the axes with the data and X limits in place. The earlier GetScaleValue
            // call recorded the range of the empty pane; the next call records the range covering
            // the curves and re-applies any manual range on top of it.
            Graph.AxisChange();
            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);


            // The print document belongs to the new control and is set to print in landscape.
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument; 
        }

        /// <summary>
        /// Shows total income as black bars, with the expense headings as stacked, filled lines.
        /// Before drawing, any negative expense amount on a date in dr.Dates is moved into income
        /// and zeroed; this changes the caller's dictionaries, and the income legend then gains an
        /// asterisk. ExHeadingAmounts and ExHeadingColors need at least ExHeadings.Count entries.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphHeadings(
            string Title,
            Panel InPanel,
            out ZedGraphControl Graph,
            string YAxisTitle,
            string Currency,
            Dictionary<DateTime, float> InHeadingAmounts,
            List<Dictionary<DateTime, float>> ExHeadingAmounts,
            List<string> ExHeadings,
            List<Color> ExHeadingColors,

            bool IsMonths,
            DateRange dr)
        {

            Graph = Graphs.LineGraphInPanel(InPanel,
                Currency
                );

            GraphPane graphPane1 = Graph.GraphPane;

            Graphs.GetScale(graphPane1, InPanel, "Headings");


            ///////////////////////////////
            ///graph the data!!!!
            ///////////////////////////////
            graphPane1.Legend.IsVisible = true;
            graphPane1.Title.Text = Title;
            graphPane1.BarSettings.ClusterScaleWidth = 1;
            graphPane1.XAxis.Type = AxisType.Date;
            // IsMonths only picks the labels here. For ranges under 132 days, the format below is
            // replaced by the full date format either way.
            if (IsMonths)
            {
                graphPane1.XAxis.Scale.Format = "MMM yy";
                graphPane1.XAxis.Title.Text = "Month";
                graphPane1.YAxis.Title.Text = YAxisTitle;
            }
            else
            {
                graphPane1.XAxis.Scale.Format = BudDS.DateFormat;
                graphPane1.XAxis.Title.Text = "Pay Period Start Date";
                graphPane1.YAxis.Title.Text = YAxisTitle;

            }

            if (dr.nDays < 132)
            {
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Day;
                graphPane1.XAxis.Scale.Format = BudDS.DateFormat;
                graphPane1.XAxis.Scale.MajorStep = dr.nDays / 10;
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;

            }
            else
            {
                // Unlike GraphInterest there is no third case, so every range of 132 days or more
                // gets monthly ticks.
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Month;
                graphPane1.XAxis.Scale.MajorStep = (Math.Ceiling((dr.nDays / 30.4) / 21));
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;

                graphPane1.XAxis.Scale.MinorStep = 1;
            }



            graphPane1.YAxis.Scale.Format = "#,##0";
            graphPane1.Y2Axis.Scale.Format = "#,##0";
            graphPane1.CurveList.Clear();
            Graph.AxisChange();
            graphPane1.LineType = LineType.Stack;


            //remove multiple counted items
            bool bSwitchedTotals = false;

            for (int n = 0; n <= ExHeadings.Count - 1; n++)
            {
                //check to prevent -ve income been used as -ve expenses
                foreach (DateTime dt in dr.Dates)
                {
                    // Example: income 1000 and an expense of -50 on the same date end up as income
                    // 1050 and expense 0. InHeadingAmounts must already hold every such date, or
                    // its indexer throws KeyNotFoundException.
                    if (ExHeadingAmounts[n].ContainsKey(dt))
                    {
                        if (ExHeadingAmounts[n][dt] < 0)
                        {
                            InHeadingAmounts[dt] -= ExHeadingAmounts[n][dt];
                            ExHeadingAmounts[n][dt] = 0;
                            bSwitchedTotals = true;
                        }

                    }
                }
            }


            //Total income
            string TotalInname = "Total Income";
            if (bSwitchedTotals)
                TotalInname += "*";
            PointPairList listIncome = GetGraphPoints(InHeadingAmounts, false);
            graphPane1.AddBar(TotalInname, listIncome, Color.Black);


            //headings added
            for (int n = 0; n <= ExHeadings.Count - 1; n++)
            {
                // Each heading becomes a filled line stacked on the previous ones, as in
                // GraphInterest.
                PointPairList PointsByMonth = GetGraphPoints(ExHeadingAmounts[n], false);
                LineItem curvenormal = graphPane1.AddCurve(ExHeadings[n], PointsByMonth, ExHeadingColors[n], SymbolType.Default);
                curvenormal.Line.Fill = new Fill(ExHeadingColors[n], ExHeadingColors[n], -0.0F);
            }

            // This first call records the range left by the earlier AxisChange. The call after the
            // next AxisChange replaces it with the range that covers the data.
            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);


            graphPane1.XAxis.Scale.Min = (new XDate(dr.StartDate.AddDays(-1))).XLDate;
            graphPane1.XAxis.Scale.Max = (new XDate(dr.EndDateExcl)).XLDate;


            Graph.AxisChange();

            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);

            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument;

        }


        /// <summary>
        /// Shared setup for both balance graphs: a new control, scale registration under "balance",
        /// titles, zero lines on both Y axes and the X ticks. Dates must hold at least three
        /// entries. The span from Dates[0] to Dates[2] chooses the tick scheme as in GraphInterest:
        /// daily below 132 days, monthly otherwise. Curves are cleared, so the caller starts from
        /// an empty pane.
        /// </summary>
        private static void  prepareBalanceGraph(
            out ZedGraphControl Graph,
            Panel InPanel,
            string Currency,
            string Title,
            DateTime[] Dates,
            string xaxisTitle,
            string YAxisTitle)
        {
            Graph = Graphs.LineGraphInPanel(InPanel,
                Currency
                );

            GraphPane graphPane1 = Graph.GraphPane;
            Graphs.GetScale(graphPane1, InPanel, "balance");

            ///////////////////////////////
            ///graph the data!!!!
            ///////////////////////////////
            graphPane1.Title.Text = Title;
            graphPane1.XAxis.Type = AxisType.Date;
            graphPane1.XAxis.Scale.Format = "MMM yy";

            string history, future;
            GetNMonths(out history, out future, Dates);
            graphPane1.XAxis.Title.Text = history + "       " + xaxisTitle + "       " + future;
            graphPane1.YAxis.Title.Text = YAxisTitle;

            graphPane1.YAxis.Scale.Format = "#,##0";
            graphPane1.Y2Axis.Scale.Format = "#,##0";
            graphPane1.YAxis.Scale.Mag = 0;
            graphPane1.Y2Axis.Scale.Mag = 0;

            graphPane1.YAxis.MajorGrid.IsZeroLine = true;
            graphPane1.Y2Axis.MajorGrid.IsZeroLine = true;

            // TimeSpan.Days counts whole days only, so a span of 131 days and 23 hours still
            // counts as 131.
            TimeSpan ts = Dates[2] - Dates[0];
            int NDAYS = ts.Days;
            if (NDAYS < 132)
            {
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Day;
                graphPane1.XAxis.Scale.Format = BudDS.DateFormat;
                graphPane1.XAxis.Scale.MajorStep = NDAYS / 10;
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;
            }
            else
            {
                graphPane1.XAxis.Scale.MajorUnit = DateUnit.Month;
                graphPane1.XAxis.Scale.MajorStep = (Math.Ceiling(((Dates[2] - Dates[0]).Days / 30.4) / 21));
                if (graphPane1.XAxis.Scale.MajorStep == 0)
                    graphPane1.XAxis.Scale.MajorStep = 1;

                graphPane1.XAxis.Scale.MinorStep = 1;
            }
            graphPane1.CurveList.Clear();


        }
        /// <summary>
        /// Draws balance lines per account over Dates[0] to Dates[2]. For account n,
        /// ActualBalances[n][0] holds actual balances and ActualBalances[n][1] planning balances,
        /// with ForecastBalances[n] following them; a null ActualBalances[n] skips the account.
        /// Index 0 is drawn as three coloured segments, and every other account as one merged line
        /// in Colors[n]. Vertical markers then show today, up to two OtherDates and Dates[1].
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphAccountBalances
            (
                Dictionary<DateTime, float>[][] ActualBalances, //[balance][Account]
                Dictionary<DateTime, float>[] ForecastBalances,
                DateTime[] Dates,
                string Title,
                string[] Names,
                Color[] Colors,
                Panel InPanel,
                out ZedGraphControl Graph,
                DateTime DateTo,
                string YAxisTitle,
                string Currency,
                List<DateTime> OtherDates,
                bool FillGraph,
                bool AddZero,
                string xaxisTitle
            )
        {
            prepareBalanceGraph(
                out Graph,
                InPanel,
                Currency,
                Title, 
                Dates,
                xaxisTitle,
                YAxisTitle);



            GraphPane graphPane1 = Graph.GraphPane;

            int accountsWithData = 0;
            for (int n = 0; n < ActualBalances.Length; n++)
                if (ActualBalances[n] != null)
                    accountsWithData++;

            // The legend appears only when more than one account has data.
            graphPane1.Legend.IsVisible = accountsWithData>1;


            // Runs from the last account down to index 0. ActualBalances, ForecastBalances and
            // Colors must be at least as long as Names.
            for (int n = Names.Length - 1; n >= 0; n--)
            {
                if (ActualBalances[n] != null)
                {
                    // Join is true, so each list becomes a step line: a value holds until one hour
                    // before the next date.
                    PointPairList ActualBalancePoints = Graphs.GetGraphPoints(ActualBalances[n][0], true);

                    PointPairList PlanningBalancePoints = Graphs.GetGraphPoints(ActualBalances[n][1], true);

                    PointPairList ForecastBalancePoints = Graphs.GetGraphPoints(ForecastBalances[n], true);
                    // AddZero inserts a zero at the first point's date, so the line rises
                    // vertically from zero. Only the first non-empty list, actual or else
                    // planning, gets this point.
                    if (AddZero)
                    {
                        if (ActualBalancePoints.Count > 0)
                            ActualBalancePoints.Insert(0, (new XDate(ActualBalancePoints[0].X)).XLDate, 0);
                        else if (PlanningBalancePoints.Count > 0)
                            PlanningBalancePoints.Insert(0, (new XDate(PlanningBalancePoints[0].X)).XLDate, 0);
                    }
                    // DateTo is clamped to no earlier than the day before Dates[0]. Because DateTo
                    // is a local copy, the clamped value carries into the later loop iterations.
                    if (DateTo < Dates[0].AddDays(-1))
                        DateTo = Dates[0].AddDays(-1);
                    // Connects actual, planning and forecast into one continuous run that ends at
                    // Dates[2]; see JoinLines.
                    JoinLines(ActualBalancePoints, PlanningBalancePoints, ForecastBalancePoints, Dates, DateTo);

                    String Postfix = "";
                    LineItem curve1;
                    // For accounts other than index 0, the three lists are joined into one curve.
                    // The account is left out entirely when every one of its points is zero.
                    if (n > 0)
                    {
                        ActualBalancePoints.AddRange(PlanningBalancePoints);
                        ActualBalancePoints.AddRange(ForecastBalancePoints);

                        bool bNotZero = false;
                        foreach (PointPair pp in ActualBalancePoints)
                            if (pp.Y != 0)
                            {
                                bNotZero = true;
                                break;
                            }

                        if (bNotZero)
                        {
                            curve1 = graphPane1.AddCurve(Names[n] + Postfix, ActualBalancePoints, Colors[n], SymbolType.Default);
                            curve1.Line.Width = 3;
                        }
                    }
                    else
                    {
                        // Account 0 keeps three curves. Actual uses the history colour when the
                        // range starts on or before today and the budget colour otherwise;
                        // planning uses the planning colour and forecast the budget colour.
                        Color clr = UI.BudgetColor;
                        if (Dates[0] <= DateTime.Today)
                            clr = UI.HistoryColor;
                        curve1 = graphPane1.AddCurve(Names[0], ActualBalancePoints, clr,
                            SymbolType.Default);
                        curve1.Line.Width = 3;
                        string plannedNAme = "Planned";
                        // The planning legend entry is blanked when ForecastBalances[2] is not
                        // null, so ForecastBalances needs at least three entries.
                        if (ForecastBalances[2] != null)
                            plannedNAme = "";
                        curve1 = graphPane1.AddCurve(plannedNAme, PlanningBalancePoints, UI.PlanningColor,
                            SymbolType.Default);
                        curve1.Line.Width = 3;
                        curve1 = graphPane1.AddCurve("", ForecastBalancePoints, UI.BudgetColor,
                            SymbolType.Default);
                        curve1.Line.Width = 3;
                    }


                }
            }

            // Adds a single white point at (Dates[0], 0) so that the automatic Y range has to
            // include zero. Any exception raised here is swallowed.
            try
            {
                PointPairList WhiteMatt = new PointPairList();
                WhiteMatt.Add((new XDate(Dates[0])).XLDate, 0);
                graphPane1.AddCurve("", WhiteMatt, System.Drawing.Color.White, SymbolType.Default);
            }
            catch
            {
            }
            // Computes the Y range now, because the marker lines below are drawn from its min to
            // its max.
            Graph.AxisChange();

            // Red vertical marker at 23:59 today, added only when the graph starts before
            // tomorrow.
            if (Dates[0] < DateTime.Today.AddDays(1))
            {
                PointPairList list1 = new PointPairList();
                list1.Add(new PointPair((new XDate(DateTime.Today.AddDays(1).AddMinutes(-1))).XLDate, graphPane1.YAxis.Scale.Min));
                list1.Add(new PointPair((new XDate(DateTime.Today.AddDays(1).AddMinutes(-1))).XLDate, graphPane1.YAxis.Scale.Max));
                graphPane1.AddCurve("", list1, System.Drawing.Color.Red, SymbolType.Default);
            }

            // Blue markers for OtherDates[0] and OtherDates[1], each guarded by comparisons
            // against Dates[0] and Dates[2]. A non-null list needs at least two entries.
            if (OtherDates != null)
            {
                if (OtherDates[0] >= Dates[0] && OtherDates[0] <= Dates[2])
                {
                    PointPairList list2 = new PointPairList();
                    list2.Add(new PointPair((new XDate(OtherDates[0])).XLDate, graphPane1.YAxis.Scale.Min));
                    list2.Add(new PointPair((new XDate(OtherDates[0])).XLDate, graphPane1.YAxis.Scale.Max));
                    graphPane1.AddCurve("", list2, System.Drawing.Color.Blue, SymbolType.Default);
                }
                if (OtherDates[1] >= Dates[0] && OtherDates[0] <= Dates[2])
                {
                    PointPairList list2 = new PointPairList();
                    list2.Add(new PointPair((new XDate(OtherDates[1])).XLDate, graphPane1.YAxis.Scale.Min));
                    list2.Add(new PointPair((new XDate(OtherDates[1])).XLDate, graphPane1.YAxis.Scale.Max));
                    graphPane1.AddCurve("", list2, System.Drawing.Color.Blue, SymbolType.Default);
                }
            }
            // Marks Dates[1], where JoinLines hands planning over to forecast, unless that date is
            // today.
            if (Dates[1] != DateTime.Today)
            {
                PointPairList list2 = new PointPairList();
                list2.Add(new PointPair((new XDate(Dates[1])).XLDate, graphPane1.YAxis.Scale.Min));
                list2.Add(new PointPair((new XDate(Dates[1])).XLDate, graphPane1.YAxis.Scale.Max));
                graphPane1.AddCurve("", list2, UI.BudgetColor, SymbolType.Default);
            }

            // The X range runs from the day before Dates[0] to Dates[2]. GetScaleValue then sees
            // the Y range from the AxisChange above, and no later AxisChange follows before the
            // return.
            graphPane1.XAxis.Scale.Min = (new XDate(Dates[0].AddDays(-1))).XLDate;
            graphPane1.XAxis.Scale.Max = (new XDate(Dates[2])).XLDate;

            GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);

            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument; 
        }

        /// <summary>
        /// Per-account balance graph with the legend at the top. Account 0 is the total; each later
        /// account is drawn only if its actual, planning or forecast list has a non-zero point.
        /// DebtInvest picks the total's colour: negative gives the expense colour, positive the
        /// income colour, and zero the budget colour, or the history colour when the range starts
        /// on or before today. Every account keeps three separate curves, and the red marker for
        /// today is always drawn.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphAccountIndBalances
            (
                Dictionary<DateTime, float>[][] ActualBalances, //[balance][Account]
                Dictionary<DateTime, float>[] ForecastBalances,
                DateTime[] Dates,
                string Title,
                string[] Names,
                Panel InPanel,
                out ZedGraphControl Graph,
                DateTime DateTo,
                string YAxisTitle,
                string Currency,
                short DebtInvest,
                bool AddZero,
                string xaxisTitle
            )
        {

            prepareBalanceGraph(
                out Graph,
                InPanel,
                Currency,
                Title,
                Dates,
                xaxisTitle,
                YAxisTitle);



            GraphPane graphPane1 = Graph.GraphPane;

            ////legend
            graphPane1.Legend.IsVisible = true;
            graphPane1.Legend.FontSpec.Size = 20;
            graphPane1.Legend.Position = LegendPos.Top;

            // Fills the palette when it is empty, since the modulo below needs at least one
            // colour.
            if (UI.GraphColors.Count == 0)
                UI.Initialise();


            for (int n = 0; n <= Names.Length - 1; n++)
            {
                if (ActualBalances[n] != null)
                {
                    PointPairList ActualBalancePoints = Graphs.GetGraphPoints(ActualBalances[n][0], true);
                    PointPairList PlanningBalancePoints = Graphs.GetGraphPoints(ActualBalances[n][1], true);
                    PointPairList ForecastBalancePoints = Graphs.GetGraphPoints(ForecastBalances[n], true);

                    if (AddZero)
                    {
                        if (ActualBalancePoints.Count > 0)
                            ActualBalancePoints.Insert(0, (new XDate(ActualBalancePoints[0].X)).XLDate, 0);
                        else if (PlanningBalancePoints.Count > 0)
                            PlanningBalancePoints.Insert(0, (new XDate(PlanningBalancePoints[0].X)).XLDate, 0);
                    }

                    if (DateTo < Dates[0].AddDays(-1))
                        DateTo = Dates[0].AddDays(-1);

                    JoinLines(ActualBalancePoints, PlanningBalancePoints, ForecastBalancePoints, Dates, DateTo);

                    bool bNotZero = false;
                    // Each loop breaks only itself, so bNotZero ends up true if any of the three
                    // lists holds a non-zero value.
                    if (n > 0)
                    {
                        foreach (PointPair pp in ActualBalancePoints)
                            if (pp.Y != 0)
                            {
                                bNotZero = true;
                                break;
                            }
                        foreach (PointPair pp in PlanningBalancePoints)
                            if (pp.Y != 0)
                            {
                                bNotZero = true;
                                break;
                            }
                        foreach (PointPair pp in ForecastBalancePoints)
                            if (pp.Y != 0)
                            {
                                bNotZero = true;
                                break;
                            }
                    }

                    {
                        // The symbol and dash style computed from n are overwritten straight away,
                        // so every curve uses the default symbol and a solid line.
                        SymbolType symbol = (SymbolType)(n % 8);
                        symbol = SymbolType.Default;

                        // Lines are 4 wide for the total and 2 wide for the other accounts.
                        int thick = 4;


                        if (bNotZero || n == 0)
                        {
                            System.Drawing.Drawing2D.DashStyle dashstyle = (System.Drawing.Drawing2D.DashStyle)(n % 4 + 1);
                            dashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
                            if (n > 0)
                                thick = 2;

                            Color clr = UI.BudgetColor;
                            if (DebtInvest < 0)
                                clr = UI.ExpenseColor;
                            if (DebtInvest > 0)
                                clr = UI.IncomeColor;
                            // Other accounts cycle through UI.GraphColors, e.g. with 6 colours
                            // account 7 takes colour 1.
                            if (n > 0)
                                clr = UI.GraphColors[n % UI.GraphColors.Count];

                            string ExtraName = "";
                            if (Dates[0] <= DateTime.Today && DebtInvest == 0 && n == 0)
                            {
                                clr = UI.HistoryColor;
                                ExtraName = "History";
                            }

                            // Legend naming, traced: with DebtInvest 0, the total's actual curve
                            // is "All: History" when the range starts on or before today and
                            // unnamed otherwise, followed by "All: Planned" and "All: Forecast".
                            // With DebtInvest non-zero, it is "All " plus Names[0], and the other
                            // two curves are unnamed. Every other account shows Names[n] on its
                            // actual curve only.
                            string name = Names[n];
                            if (n == 0)
                            {
                                if (DebtInvest == 0)
                                {
                                    if (ExtraName != "")
                                        name = "All: ";
                                    else
                                        name = "";
                                }
                                else
                                    name = "All " + name;
                            }
                            else
                                ExtraName = "";
                            LineItem curve1 = graphPane1.AddCurve(name + ExtraName,
                                ActualBalancePoints, clr, symbol);

                            //write over start of name for other lines
                            if (n == 0 && DebtInvest == 0)
                                name = "All: ";

                            if (n > 0)
                                curve1.Line.Style = dashstyle;
                            curve1.Line.Width = thick;

                            if (n == 0)
                            {
                                if (DebtInvest == 0)
                                    ExtraName = "Planned";
                                else
                                    name = "";
                            }
                            else
                                name = "";

                            // For the total with DebtInvest 0, planning and forecast switch to
                            // their own colours; in every other case all three curves share clr.
                            if (DebtInvest == 0 && n == 0)
                                clr = UI.PlanningColor;
                            curve1 = graphPane1.AddCurve(name + ExtraName, PlanningBalancePoints, clr,
                                symbol);
                            curve1.Line.Width = thick;


                            if (DebtInvest == 0 && n == 0)
                                clr = UI.BudgetColor;

                            if (n == 0 && DebtInvest == 0)
                                ExtraName = "Forecast";

                            curve1 = graphPane1.AddCurve(name + ExtraName, ForecastBalancePoints, clr,
                                symbol);
                            curve1.Line.Width = thick;
                        }

                    }
                }
            }

            // As in GraphAccountBalances, a white point at (Dates[0], 0) pulls zero into the
            // automatic Y range, and exceptions are swallowed.
            try
            {
                PointPairList WhiteMatt = new PointPairList();
                WhiteMatt.Add((new XDate(Dates[0])).XLDate, 0);
                graphPane1.AddCurve("", WhiteMatt, System.Drawing.Color.White, SymbolType.Default);
            }
            catch
            {
            }


            // The Y range computed here sets the height of the today and Dates[1] markers.
            Graph.AxisChange();

            // Red marker at the start of today, drawn wherever the range begins.
            PointPairList Outline = new PointPairList();
            Outline.Add(new PointPair((new XDate(DateTime.Today)).XLDate, graphPane1.YAxis.Scale.Min));
            Outline.Add(new PointPair((new XDate(DateTime.Today)).XLDate, graphPane1.YAxis.Scale.Max));
            graphPane1.AddCurve("", Outline, System.Drawing.Color.Red, SymbolType.Default);
            if (Dates[1] != DateTime.Today)
            {
                PointPairList list2 = new PointPairList();
                list2.Add(new PointPair((new XDate(Dates[1])).XLDate, graphPane1.YAxis.Scale.Min));
                list2.Add(new PointPair((new XDate(Dates[1])).XLDate, graphPane1.YAxis.Scale.Max));
                graphPane1.AddCurve("", list2, UI.BudgetColor, SymbolType.Default);
            }

            graphPane1.XAxis.Scale.Min = (new XDate(Dates[0].AddDays(-1))).XLDate;
            graphPane1.XAxis.Scale.Max = (new XDate(Dates[2])).XLDate;

            GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument;

        }

        /// <summary>
        /// Makes the actual, planning and forecast lists join into one continuous line from the
        /// start to Dates[2]. A list whose first item is null is emptied, and if all three end up
        /// empty nothing else happens. Planning gets a point when actual exists without it, and
        /// forecast gets one when it is empty and the range runs past Dates[1]. This ensures the
        /// later reads of a last element never meet an empty list. Dates[1] may be moved in the
        /// caller's array.
        /// </summary>
        private static void JoinLines(PointPairList ActualBalancePoints, PointPairList PlanningBalancePoints, PointPairList ForecastBalancePoints, 
                                        DateTime[] Dates, DateTime UptoDate)
        {
            if (ActualBalancePoints.Count > 0)
                if (ActualBalancePoints[0] == null)
                    ActualBalancePoints.Clear();

            if (PlanningBalancePoints.Count > 0)
                if (PlanningBalancePoints[0] == null)
                    PlanningBalancePoints.Clear();


            if (ForecastBalancePoints.Count > 0)
                if (ForecastBalancePoints[0] == null)
                    ForecastBalancePoints.Clear();

            if (ActualBalancePoints.Count == 0 && PlanningBalancePoints.Count == 0 && ForecastBalancePoints.Count == 0)
                return;


            // Drops the first forecast point when it lies before the last planning point, so the
            // two lines do not overlap.
            if (ForecastBalancePoints.Count > 0 && PlanningBalancePoints.Count > 0)
            {
                if (ForecastBalancePoints[0].X < PlanningBalancePoints[PlanningBalancePoints.Count - 1].X)
                    ForecastBalancePoints.RemoveAt(0);
            }
            // Clamps the handover date to no earlier than the day before Dates[0]. This writes
            // into the caller's array.
            if (Dates[1] < Dates[0].AddDays(-1))
                Dates[1] = Dates[0].AddDays(-1);

            if (UptoDate < Dates[0].AddDays(-1))
                UptoDate = Dates[0].AddDays(-1);

            // Example: actual ending at 500 with no planning gives planning a single point of 500
            // on the day before Dates[1].
            if (ActualBalancePoints.Count > 0 && PlanningBalancePoints.Count == 0)
                PlanningBalancePoints.Add((new XDate(Dates[1].AddDays(-1))).XLDate, ActualBalancePoints[ActualBalancePoints.Count - 1].Y);

            if (ForecastBalancePoints.Count == 0 && Dates[2] > Dates[1])
                ForecastBalancePoints.Add((new XDate(Dates[1].AddDays(1))).XLDate, PlanningBalancePoints[PlanningBalancePoints.Count - 1].Y);


            // Actual meets planning at UptoDate, then planning meets forecast at Dates[1].
            JoinLines(ref ActualBalancePoints, ref PlanningBalancePoints, UptoDate);
            JoinLines(ref PlanningBalancePoints, ref ForecastBalancePoints, Dates[1]);

            // Extends the last non-empty segment flat to Dates[2], so the line reaches the right
            // edge of the X range.
            if (ForecastBalancePoints.Count > 0)
                ForecastBalancePoints.Add((new XDate(Dates[2])).XLDate, ForecastBalancePoints[ForecastBalancePoints.Count - 1].Y);
            else
                PlanningBalancePoints.Add((new XDate(Dates[2])).XLDate, PlanningBalancePoints[PlanningBalancePoints.Count - 1].Y);
        }

        /// <summary>
        /// Adds one shared point so that Points1 ends where Points2 begins. The point sits at
        /// MidDate with Points1's last value, clamped between Points1's last X and Points2's first
        /// X. A copy at Points2's original first X is inserted next, giving a flat run and then a
        /// step. Example: Points1 ends at (day 10, 500), Points2 starts at (day 15, 700) and
        /// MidDate is day 12. Points1 gains (12, 500), and Points2 begins (12, 500), (15, 500),
        /// (15, 700). If either list is empty, both are left unchanged.
        /// </summary>
        private static void JoinLines(ref PointPairList Points1, ref PointPairList Points2, DateTime MidDate)
        {
            if (Points1.Count == 0)
                return;
            if (Points2.Count == 0)
                return;

            PointPair currPair = new PointPair((new XDate(MidDate)).XLDate, Points1[Points1.Count - 1].Y);
            if (currPair.X < Points1[Points1.Count - 1].X)
                currPair.X = Points1[Points1.Count - 1].X;
            if (currPair.X > Points2[0].X)
                currPair.X = Points2[0].X;

            Points1.Add(currPair);

            Points2.Insert(0, currPair);


            //add to start of forecast
            currPair = new PointPair((new XDate(Points2[1].X)).XLDate, currPair.Y);
            Points2.Insert(1, currPair);

        }
        /// <summary>
        /// Turns a date-to-value dictionary into chart points in the dictionary's enumeration
        /// order, without sorting; null gives an empty list. With Join, each value is preceded by a
        /// point one hour earlier carrying the previous value, so the curve draws as steps.
        /// Example: {Jan 1: 100, Feb 1: 150} gives (Jan 1, 100), (Feb 1 minus 1 h, 100), (Feb 1,
        /// 150).
        /// </summary>
        private static PointPairList GetGraphPoints(Dictionary<DateTime, float> DateValues, bool Join)
        {
            PointPairList list1 = new PointPairList();
            if (DateValues == null)
                return list1;

            float _lastval = float.MinValue;
            foreach (DateTime dt in DateValues.Keys)
            {
                if (Join)
                    list1.Add((new XDate(dt.AddHours(-1))).XLDate, _lastval);

                _lastval = DateValues[dt];
                list1.Add((new XDate(dt)).XLDate, _lastval);
            }    
            // The first joined point carries float.MinValue as its previous value, so it is
            // removed.
            if (list1.Count > 0 )
            { 
                if (Join)
                   list1.RemoveAt(0);
            }
            return list1;
        }

        /// <summary>
        /// Pie chart of the positive values only; zero and negative segments are skipped. Segments
        /// in the expense or income colour are pulled out from the centre with a displacement of
        /// 0.1. The chart control is hidden when no segment is positive. No scale is registered,
        /// and the print document is not switched to landscape.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument PieChart(
            string title,
            Panel InPanel,
            List<string> SegmentNames,
            List<double> SegmentValues,
            List<Color> SegmentColors,
            string currency,
            string ValueDescrip)
        {
            ZedGraphControl gr = Graphs.ZedGraphInPanel(InPanel, currency, false);
            gr.IsShowPointValues = true;
            gr.PointValueFormat = currency + "#,##0 " + ValueDescrip;
            GraphPane graphPane = gr.GraphPane;
            graphPane.Title.Text = title;
            bool isvisible = false;

            for (int n = 0; n < SegmentNames.Count; n++)
            {
                if (SegmentValues[n] > 0)
                {
                    isvisible = true;
                    double df = 0;
                    if (SegmentColors[n] == UI.ExpenseColor || SegmentColors[n] == UI.IncomeColor)
                        df = 0.1;

                    PieItem myPie = graphPane.AddPieSlice(SegmentValues[n], SegmentColors[n], df, SegmentNames[n]);
                    myPie.LabelDetail.FontSpec.Size = 14;
                }
            }

            gr.Visible = isvisible;
            gr.AxisChange();
            return gr.PrintDocument; 
        }

        /// <summary>
        /// Bar chart showing each account's open balance, payments or withdrawals, interest and
        /// close balance side by side. Only the vertical branch builds the bars; otherwise only the
        /// X title is set. Each account takes five X slots, at k*3+1, +1.5, +2, +2.5 and k*3+3, so
        /// every series list must receive exactly five values per account to stay aligned with x.
        /// Names is edited in place, with spaces becoming line breaks.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphDebtInterest(
            BudDS ds,
            string[] Names,
            List<double> OpenBalance,
            List<double> Payments,
            List<double> Interest,
            string Title,
            bool IsVertical,
            Panel InPanel,
            out ZedGraphControl Graph,
            string Currency,
            string AccountType,
            bool combine
            )
        {
            Graph = Graphs.ZedGraphInPanel(InPanel, Currency, !combine);
            GraphPane graphPane1 = Graph.GraphPane;
            // More than nine accounts get smaller X labels.
            if (Names.Length > 9)
                Graph.GraphPane.XAxis.Scale.FontSpec.Size = 18;
            Graphs.GetScale(graphPane1, InPanel, "debt");


            graphPane1.Title.Text = Title;
            graphPane1.Legend.IsVisible = true;
            // An empty AccountType hides the legend border, and later also blanks the account
            // labels and the right-hand axis.
            if (AccountType == "")
                graphPane1.Legend.Border.IsVisible = false;

            Graph.IsShowPointValues = false;

            Graph.PointValueFormat = Currency + "#,##0.00";

            // The right-hand axis shows only when the graph is not combined and an account type is
            // given.
            graphPane1.Y2Axis.IsVisible = !combine && AccountType!="";


            if (!IsVertical)
            {
                graphPane1.XAxis.Title.Text = AccountType;
            }
            else
            {
                graphPane1.YAxis.Scale.Format = "#,##0";
                graphPane1.Y2Axis.Scale.Format = "#,##0";
                graphPane1.YAxis.Title.Text = Currency;
                graphPane1.XAxis.MajorGrid.IsZeroLine = true;
                graphPane1.XAxis.Title.Text = "";


                List<double> OB1 = new List<double>();
                List<double> x = new List<double>();
                List<double> Rep = new List<double>();
                List<double> Rep2 = new List<double>();
                List<double> Repwhite = new List<double>();
                List<double> With = new List<double>();
                List<double> With2 = new List<double>();
                List<double> Int = new List<double>();
                List<double> Int2 = new List<double>();
                List<double> Intwhite = new List<double>();
                List<double> O1 = new List<double>();
                List<double> C1 = new List<double>();
                List<double> O2 = new List<double>();
                List<double> C2 = new List<double>();
                List<double> CloseNegative = new List<double>();
                bool bOpen1, bClose1, bClose2, bOpen2;
                bOpen1 = bClose1 = bClose2 = bOpen2 = false;

                // Five slots per account: open, payments, interest, close and an empty gap. The
                // same number is used as the cluster width below.
                int bars = 5;
                // One label per three axis units, placed at index k*3+1 to line up with each
                // account's first slot.
                string[] Labels = new string[Names.Length * 3];

                for (int z = 0; z < Names.Length; z++)
                {
                    Names[z]= Names[z].Trim().Replace(" ","\n");
                    Labels[z * 3 + 1] = Names[z];
                    if(AccountType=="")
                        Labels[z * 3 + 1] = "";
                }


                for (int k = 0; k < Names.Length; k++)
                {
                    //positive
                    for (int n = 0; n < bars - 1; n++)
                    {
                        // For k = 0 these give x = 1, 1.5, 2 and 2.5, and the line below adds 3.
                        x.Add(k * 3 + 1 + (n + 0.0) / 2);
                    }
                    //for single bar
                    x.Add(k * 3 + 3);

                    //FIRST LINE
                    //if positive to start out with make it the positive bar
                    if (OpenBalance[k] > 0)
                    {
                        // A positive opening balance goes in the first slot of the income-coloured
                        // series; anything else goes in the expense-coloured one. The other four
                        // slots are filled with zeros below.
                        bOpen1 = true;
                        O1.Add(OpenBalance[k]);
                        OB1.Add(0);
                    }
                    else  //else put it into the negative bar
                    {
                        bOpen2 = true;
                        OB1.Add(OpenBalance[k]);
                        O1.Add(0);
                    }
                    for (int n = 0; n < bars - 1; n++)
                    {
                        OB1.Add(0);
                        O1.Add(0);
                    }

                    // With bars fixed at 5 this always runs. It gives the payments lists one zero
                    // under the open slot and the interest lists two, for the open and payments
                    // slots.
                    if (bars > 1)
                    {
                        Rep.Add(0);
                        Rep2.Add(0);
                        Repwhite.Add(0);
                        With.Add(0);
                        With2.Add(0);
                        C1.Add(0);
                        C2.Add(0);
                        Intwhite.Add(0);
                        Int.Add(0);
                        Int2.Add(0);
                        C1.Add(0);
                        C2.Add(0);
                        Intwhite.Add(0);
                        Int.Add(0);
                        Int2.Add(0);
                    }

                    //REPAYMENTS 
                    AddRepayments(OpenBalance[k], -Payments[k], k,
                        Rep, Rep2, Repwhite, With, With2);



                    //INTEREST
                    AddRepayments(OpenBalance[k] - Payments[k], Interest[k], k,
                          Int, Int2, Intwhite, C1, C2);

                    //CLOSE FILL
                    for (int n = 0; n < bars - 2; n++)
                    {
                        // Pads each list to five values per account. The payments lists get three
                        // trailing zeros and the interest lists two. The close lists get three
                        // leading zeros, then their value and a trailing zero.
                        Rep.Add(0);
                        Rep2.Add(0);
                        Repwhite.Add(0);
                        With.Add(0);
                        With2.Add(0);
                    }

                    for (int n = 1; n < bars - 2; n++)
                    {
                        C1.Add(0);
                        C2.Add(0);
                        Intwhite.Add(0);
                        Int.Add(0);
                        Int2.Add(0);
                    }

                    for (int n = 1; n < bars - 1; n++)
                    {
                        O2.Add(0);
                        CloseNegative.Add(0);
                    }

                    //closing balance := (open - payments) + interest
                    double x6 = OpenBalance[k] - Payments[k] + Interest[k];


                    // Close = open - payments + interest. Example: open -1000, Payments -300 and
                    // Interest -20 give -720, which becomes a negative close in the expense
                    // colour.
                    if (x6 >= 0)
                    {
                        bClose1 = true;
                        O2.Add(x6);
                        CloseNegative.Add(0);
                        // A non-negative close for an account whose open slot is zero in both open
                        // series sets the flags as if a positive open existed, and this changes
                        // the legend names below.
                        if (!bOpen1 && OB1[k * bars] == 0 && O1[k * bars] == 0)
                        {
                            bOpen1 = true;
                            bOpen2 = false;
                        }
                    }
                    else
                    {
                        bClose2 = true;
                        CloseNegative.Add(x6);
                        O2.Add(0);
                    }

                    O2.Add(0);
                    CloseNegative.Add(0);
                }
                graphPane1.XAxis.Type = AxisType.Linear;


                // Legend names split into +ve and -ve only when both signs appear, e.g. positive
                // opens with a negative close give "Open Balance +ve".
                string posbal = "Open/Close Balance";
                if (bOpen1)
                {
                    if (bClose2)
                        posbal = "Open Balance +ve";
                    PointPairList list2 = new PointPairList(x.ToArray(), O1.ToArray());
                    BarItem curve2 = graphPane1.AddBar(posbal, list2, UI.IncomeColor);
                    curve2.IsOverrideOrdinal = true;

                }

                string negbal = "Open/Close Balance";
                if (bOpen2)
                {
                    negbal = "Open/Close Balance";
                    if (bClose1)
                        negbal = "Open Balance -ve";
                    PointPairList list2x = new PointPairList(x.ToArray(), OB1.ToArray());
                    BarItem curve3 = graphPane1.AddBar(negbal, list2x, UI.ExpenseColor);
                    curve3.IsOverrideOrdinal = true;

                }
                
                // The offset values from AddRepayments are added as a bar series that is hidden.
                PointPairList list2x2 = new PointPairList(x.ToArray(), Repwhite.ToArray());
                BarItem curve4 = graphPane1.AddBar("", list2x2, Color.White);
                curve4.IsOverrideOrdinal = true;
                curve4.Bar.Border.Color = Color.White;
                curve4.IsVisible = false;
                PointPairList list3 = new PointPairList(x.ToArray(), Rep.ToArray());
                BarItem curve5b = graphPane1.AddBar("Payments", list3, UI.PaymentsColor);
                curve5b.IsOverrideOrdinal = true;
                curve5b.Bar.Fill.IsScaled = false;



                list3 = new PointPairList(x.ToArray(), Rep2.ToArray());
                curve5b = graphPane1.AddBar("", list3, System.Drawing.Color.LightBlue);
                curve5b.IsOverrideOrdinal = true;

                // Withdrawal bars are added only if some Payments value is positive. AddRepayments
                // receives -Payments, so those amounts land in the withdrawal lists.
                foreach (double z in Payments)
                    if (z > 0)
                    {
                        PointPairList list3x = new PointPairList(x.ToArray(), With.ToArray());
                        BarItem curve2xz = graphPane1.AddBar("Withdrawals", list3x, UI.WithdrawalsColor);
                        curve2xz.IsOverrideOrdinal = true;
                        list3x = new PointPairList(x.ToArray(), With2.ToArray());
                        curve2xz = graphPane1.AddBar("", list3x, System.Drawing.Color.Pink);
                        curve2xz.IsOverrideOrdinal = true;
                        break;
                    }


                PointPairList list6 = new PointPairList(x.ToArray(), Intwhite.ToArray());
                BarItem curve6 = graphPane1.AddBar("", list6, Color.White);
                curve6.IsOverrideOrdinal = true;
                curve6.Bar.Border.Color = Color.White;
                curve6.IsVisible = false;
                // Interest-earned bars appear when any interest is positive or the account type
                // starts with "Ass"; interest-charged bars appear when any is negative or the type
                // starts with "Deb".
                foreach (double z in Interest)
                    if (z > 0 || AccountType.StartsWith("Ass"))
                    {
                        PointPairList list15 = new PointPairList(x.ToArray(), Int.ToArray());
                        BarItem curve15 = graphPane1.AddBar("Interest Earned", list15, UI.InterestEarnedColor);
                        curve15.IsOverrideOrdinal = true;
                        list15 = new PointPairList(x.ToArray(), Int2.ToArray());
                        curve15 = graphPane1.AddBar("", list15, System.Drawing.Color.Aqua);
                        curve15.IsOverrideOrdinal = true;

                        break;
                    }
                foreach (double z in Interest)
                    if (z < 0 || AccountType.StartsWith("Deb"))
                    {
                        PointPairList list15 = new PointPairList(x.ToArray(), C1.ToArray());
                        BarItem curve15 = graphPane1.AddBar("Interest Charged", list15, UI.InterestChargedColor);
                        curve15.IsOverrideOrdinal = true;
                        list15 = new PointPairList(x.ToArray(), C2.ToArray());
                        curve15 = graphPane1.AddBar("", list15, System.Drawing.Color.Magenta);
                        curve15.IsOverrideOrdinal = true;
                        break;
                    }

                if (bClose1)
                {
                    posbal = "";
                    if (bOpen2)
                        posbal = "Close Balance +ve";
                    PointPairList list5xx = new PointPairList(x.ToArray(), O2.ToArray());
                    BarItem curve5xx = graphPane1.AddBar(posbal, list5xx, UI.IncomeColor);
                    curve5xx.IsOverrideOrdinal = true;
                }
                if (bClose2)
                {
                    negbal = "";
                    if (bOpen1)
                        negbal = "Close Balance -ve";
                    PointPairList list5xxx = new PointPairList(x.ToArray(), CloseNegative.ToArray());
                    BarItem curve5xxx = graphPane1.AddBar(negbal, list5xxx, UI.ExpenseColor);
                    curve5xxx.IsOverrideOrdinal = true;
                }


                // A text X axis places bars by ordinal position; IsOverrideOrdinal on every bar
                // keeps the x values built above instead.
                graphPane1.BarSettings.ClusterScaleWidth = bars;
                graphPane1.XAxis.Type = AxisType.Text;
                graphPane1.XAxis.Scale.TextLabels = Labels;
                graphPane1.XAxis.Scale.IsPreventLabelOverlap = false;
            }
            // SortedOverlay draws bars at the same X over one another, ordered by value, instead
            // of clustering them side by side.
            graphPane1.BarSettings.Type = BarType.SortedOverlay;
            //work out if scaling is in place, APPLY THE SCALING
            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);

            // The axes are recalculated after GetScaleValue here, so the recorded automatic range
            // is the one the pane held before this call.
            Graph.AxisChange();
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument;
        }

        /// <summary>
        /// Splits one movement from a starting balance into five series values, adding exactly one
        /// value to each list per call. Payment &gt; 0 fills the repayment lists and zeroes the
        /// withdrawal lists; otherwise it is the reverse. The white value is the offset from zero,
        /// and the second coloured value takes any part that crosses zero. Example: Start -200 and
        /// Payment 300 give white 0, Repayments -200 and Repayments2 100.
        /// </summary>
        private static void AddRepayments(double Start, double Payment, int index,
            List<double> Repayments, List<double> Repayments2, List<double> RepaymentsWhite,
            List<double> Withdrawals, List<double> Withdrawals2)
        {

            if (Payment > 0)
            {
                if (Start > 0)
                {
                    RepaymentsWhite.Add(Start);
                    Repayments.Add(Payment);
                    Repayments2.Add(0);

                }
                else
                {
                    // Example: Start -1000 and Payment 300 stay below zero, giving white -700 and
                    // Repayments -300.
                    if (-Start > Payment)
                    {
                        RepaymentsWhite.Add(Start + Payment);
                        Repayments.Add(-Payment);
                        Repayments2.Add(0);
                    }
                    else
                    {
                        RepaymentsWhite.Add(0);
                        Repayments.Add(Start);
                        Repayments2.Add(Payment + Start);
                    }
                }
                Withdrawals.Add(0);
                Withdrawals2.Add(0);

            }
            else
            {

                if (Start < 0)
                {
                    RepaymentsWhite.Add(Start);
                    Withdrawals.Add(Payment);
                    Withdrawals2.Add(0);
                }
                else
                {
                    // Example: Start 1000 and Payment -300 stay above zero, giving white 700 and
                    // Withdrawals 300. Start 200 and Payment -300 cross zero, giving Withdrawals
                    // 200 and Withdrawals2 -100.
                    if (Start > -Payment)
                    {
                        RepaymentsWhite.Add(Start + Payment);
                        Withdrawals.Add(-Payment);
                        Withdrawals2.Add(0);
                    }
                    else
                    {
                        RepaymentsWhite.Add(0);
                        Withdrawals.Add(Start);
                        Withdrawals2.Add(Payment + Start);
                    }
                }
                Repayments.Add(0);
                Repayments2.Add(0);
            }

        }

        /// <summary>
        /// Compares actual totals per period with scheduled totals. Horizontal mode draws both as
        /// bars along X against the names on a text Y axis, and needs Names to be non-null.
        /// Vertical mode places bars at fractional X positions and sorts each actual total by date
        /// into history or planned, or planned or forecast. It also writes the budget average as
        /// text and adds a flat budget line.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphActualvsBudgetted(
            BudDS ds,
            string[] Names,
            string Periods,
            List<DateTime> dates,
            bool History,
            double[] ActualTotals,
            double BudgetAverage,
            string BudgetPeriod,
            double[] BudgettedTotals,
            string Title,
            string Units,
            bool IsVertical,
            Panel InPanel,
            out ZedGraphControl Graph,
            DateTime AverageDate,
            string Currency,
            bool GraphBudgeted
            )
        {


            Graph = Graphs.ZedGraphInPanel(InPanel, Currency, IsVertical);

            GraphPane graphPane1 = Graph.GraphPane;
            Graphs.GetScale(graphPane1, InPanel, "AvsB");
            graphPane1.Title.Text = Title;
            graphPane1.Legend.IsVisible = true;

            int count = 1;
            if (Names != null)
                count = Names.Length;

            double[] d = new double[count];
            Graph.IsShowPointValues = true;
            Graph.PointValueFormat = Currency + "#,##0.00";


            if (!IsVertical)
            {
                ////////////////////////////////
                //HORIZONTAL GRAPH
                ///////////////////////////////
                graphPane1.YAxis.Scale.IsPreventLabelOverlap = false;
                graphPane1.YAxis.Scale.FontSpec.Size = 16;

                graphPane1.XAxis.Title.Text = Units;
                graphPane1.Y2Axis.IsVisible = false;
                graphPane1.XAxis.Type = AxisType.Linear;


                graphPane1.YAxis.Title.Text = Periods;
                graphPane1.YAxis.Title.Text = "";
                graphPane1.YAxis.MajorGrid.IsZeroLine = true;
                graphPane1.YAxis.MajorTic.IsBetweenLabels = true;
                graphPane1.YAxis.Scale.TextLabels = Names;
                graphPane1.YAxis.Type = AxisType.Text;
                PointPairList list = new PointPairList();
                PointPairList list2 = new PointPairList();

                for (int k = 0; k < Names.Length; k++)
                {
                    // Row k gets its scheduled and actual totals at Y = k, matching the text label
                    // at that index.
                    list2.Add(BudgettedTotals[k], k);
                    list.Add(ActualTotals[k], k);
                }


                graphPane1.AddBar("History", list, UI.HistoryColor);
                if(GraphBudgeted)
                    graphPane1.AddBar("Scheduled", list2, UI.BudgetColor);
                graphPane1.BarSettings.Base = BarBase.Y;
                graphPane1.XAxis.Scale.Mag = 0;
                graphPane1.XAxis.Scale.Format = "#,##0";
            }
            else
            {

                //////////////////////////////////
                //VERTICAL GRAPH
                /////////////////////////////////


                graphPane1.YAxis.Scale.Format = "#,##0";
                graphPane1.XAxis.MajorGrid.IsZeroLine = true;

                // The label shows the budget average in the currency format with a leading line
                // break. It is right-aligned near the right edge of the chart.
                TextObj textObject = new TextObj(
                BudgetAverage.ToString("\n" + Currency + "#,##0 per " + BudgetPeriod),
                0.995F, (float)BudgetAverage, CoordType.AxisXYScale, AlignH.Right, AlignV.Center);
                textObject.FontSpec.Fill.IsVisible = false;
                textObject.FontSpec.FontColor = UI.BudgetColor;
                textObject.FontSpec.IsBold = true;
                textObject.FontSpec.Size = 20f;
                textObject.FontSpec.Border.IsVisible = false;
                textObject.Location.CoordinateFrame = CoordType.XChartFractionYPaneFraction;
                textObject.IsClippedToChartRect = true;
                graphPane1.GraphObjList.Add(textObject);

                graphPane1.YAxis.Title.Text = Units;

                graphPane1.XAxis.MajorGrid.IsZeroLine = true;
                graphPane1.XAxis.Title.Text = Periods;


                List<double> xPlan1 = new List<double>();
                List<double> xFore1 = new List<double>();

                List<double> yPlan1 = new List<double>();
                List<double> yFore1 = new List<double>();

                List<double> xAvRS = new List<double>();
                List<double> yAvRS = new List<double>();

                // Bars are placed by hand: the scheduled bar at n + 0.9, and the actual total at n
                // + 1.2, n + 0.9 or n + 0.85 depending on the case.
                double width = 0.45;
                for (int n = 0; n < ActualTotals.Length; n++)
                {
                    xAvRS.Add(n + 2.0 * width);
                    if (GraphBudgeted)
                        yAvRS.Add(BudgettedTotals[n]);

                    if (History)
                    {
                        // In history mode, a period counts as history when the day before the next
                        // period's start is on or before the tracking date; e.g. a next start of
                        // Mar 1 means the period ends Feb 28. dates needs ActualTotals.Length + 1
                        // entries here.
                        if (dates[n + 1].AddDays(-1) <= ds.CurrentSettings.TrackToDate)//collected for n+1, does to n+1, show on n
                        { 
                            xFore1.Add(n + 1.2);
                            yFore1.Add(ActualTotals[n]);
                        }
                        else
                        {
                            xPlan1.Add(n + 0.9);
                            yPlan1.Add(ActualTotals[n]);
                        }
                    }
                    else
                    {
                        // Otherwise, a period starting on or before the planning date counts as
                        // planned. A null dates makes every period forecast.
                        if (dates != null && dates[n] <= ds.PlanningDate)
                        {
                            xPlan1.Add(n + 1.2);
                            yPlan1.Add(ActualTotals[n]);
                        }
                        else
                        {
                            xFore1.Add(n + 0.85);
                            yFore1.Add(ActualTotals[n]);
                        }
                        

                    }

                }

                graphPane1.XAxis.Type = AxisType.Linear;

                PointPairList bar1 = new PointPairList(xFore1.ToArray(), yFore1.ToArray());
                PointPairList bar2 = new PointPairList(xPlan1.ToArray(), yPlan1.ToArray());
                PointPairList bar3 = new PointPairList(xAvRS.ToArray(), yAvRS.ToArray());


                // In history mode, bar1 holds the history periods and bar2 the planned ones;
                // otherwise bar1 is the forecast.
                if (History)
                {
                    BarItem curve1 = graphPane1.AddBar("History", bar1, UI.HistoryColor);
                    BarItem curve2 = graphPane1.AddBar("Planned", bar2, UI.PlanningColor);
                    curve2.IsOverrideOrdinal = true;
                    curve1.IsOverrideOrdinal = true;
                    if (GraphBudgeted)
                    {
                        BarItem curve3 = graphPane1.AddBar("Scheduled", bar3, UI.BudgetColor);
                        curve3.IsOverrideOrdinal = true;
                    }
                }
                else
                {
                    if (bar2.Count > 0)
                    {
                        BarItem curve2 = graphPane1.AddBar("Planned", bar2, UI.PlanningColor);
                        curve2.IsOverrideOrdinal = true;
                    }
                    BarItem curve4 = graphPane1.AddBar("Forecast", bar1, UI.BudgetColor);
                    curve4.IsOverrideOrdinal = true;
                }


                // A text X axis combined with IsOverrideOrdinal bars keeps the fractional x
                // positions set above.
                graphPane1.BarSettings.ClusterScaleWidth = 1.0;
                graphPane1.XAxis.MajorTic.IsBetweenLabels = true;
                graphPane1.XAxis.Type = AxisType.Text;
                graphPane1.XAxis.Scale.TextLabels = Names;




                // Draws a flat budget line across Names.Length + 1 points unless BudgetAverage is
                // double.MinValue. The axes are recalculated first.
                if (BudgetAverage != double.NaN && BudgetAverage!=double.MinValue)
                {

                    Graph.AxisChange();

                    d = new double[Names.Length + 1];
                    for (int k = 0; k < Names.Length + 1; k ++)
                    {
                        d[k] = BudgetAverage;
                    }
                    graphPane1.AddCurve("Budget @" + AverageDate.ToString(BudDS.DateFormat), null, d, UI.BudgetColor, SymbolType.Default);




                }
            }


            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);

            Graph.AxisChange();
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument;
        }
        /// <summary>
        /// Horizontal balance bars on a text Y axis. Negative balances come first in reverse list
        /// order, then positive ones, then an overall row and a month-income row. Each of the four
        /// series holds one point per row, zero where it does not apply, so the bars line up with
        /// the labels. Example: negatives [A, B] and positives [C] give rows B, A, C, overall and
        /// month income at Y 0 to 4.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphAmounts(
            List<string> NamesNegative,
            List<float> BalancesNegative,
            List<string> NamesPositive,
            List<float> BalancesPositive,
            float BalanceOverall,
            string NameOverall,
            float BalanceIncome,
            string Title,
            Panel InPanel,
            out ZedGraphControl Graph,
            string Currency
            )
        {
            Graph = Graphs.ZedGraphInPanel(InPanel, Currency, false);
            GraphPane graphPane1 = Graph.GraphPane;
            // "Amout" is the graph-type part of this panel's scale key.
            Graphs.GetScale(graphPane1, InPanel, "Amout");

            graphPane1.Title.Text = Title;
            graphPane1.Legend.IsVisible = true;

            Graph.IsShowPointValues = true;
            graphPane1.YAxis.Scale.IsPreventLabelOverlap = false;
            Graph.PointValueFormat = Currency + "#,##0.00";
            graphPane1.Y2Axis.IsVisible = false;

            // Two extra label slots hold the overall and month-income rows.
            string[] Labels = new string[NamesNegative.Count + NamesPositive.Count + 2];
            graphPane1.YAxis.Title.Text = "";


            graphPane1.YAxis.Scale.IsUseTenPower = false;
            graphPane1.YAxis.MajorGrid.IsZeroLine = true;
            graphPane1.YAxis.MajorTic.IsBetweenLabels = true;

            graphPane1.YAxis.Type = AxisType.Text;
            graphPane1.YAxis.Scale.Align = AlignP.Inside;

            PointPairList NegativeBalancePoints = new PointPairList();
            PointPairList PositiveBalancePoints = new PointPairList();
            PointPairList TotalBalancePoints = new PointPairList();
            PointPairList TBalancePoints = new PointPairList();

            for (int n = NamesNegative.Count - 1; n >= 0; n--)
            {
                NegativeBalancePoints.Add(BalancesNegative[n], NamesNegative.Count - 1 - n);
                PositiveBalancePoints.Add(0.0, NamesNegative.Count - 1 - n);
                TotalBalancePoints.Add(0.0, NamesNegative.Count - 1 - n);
                TBalancePoints.Add(0.0, NamesNegative.Count - 1 - n);
                Labels[NamesNegative.Count - 1 - n] = NamesNegative[n];
            }

            for (int n = 0; n < NamesPositive.Count; n++)
            {
                PositiveBalancePoints.Add(BalancesPositive[n], n + NamesNegative.Count);
                NegativeBalancePoints.Add(0.0, n + NamesNegative.Count);
                TotalBalancePoints.Add(0.0, n + NamesNegative.Count);
                TBalancePoints.Add(0.0, n + NamesNegative.Count);
                Labels[n + NamesNegative.Count] = NamesPositive[n];

            }
            TotalBalancePoints.Add(new PointPair(BalanceOverall, Labels.Length - 2));
            NegativeBalancePoints.Add(new PointPair(0, Labels.Length - 2));
            PositiveBalancePoints.Add(new PointPair(0, Labels.Length - 2));
            TBalancePoints.Add(new PointPair(0, Labels.Length - 2));
            Labels[Labels.Length - 2] = "Overall";
            // The overall label shows the overall-to-income ratio in months, e.g. NameOverall
            // "net", overall 6000 and income 2000 give "NET 3mth". Zero income leaves only the
            // upper-cased name.
            if (BalanceIncome != 0)
                Labels[Labels.Length - 2] = NameOverall.ToUpper() + " " + (BalanceOverall / BalanceIncome).ToString("#0.#") + "mth";
            else
                Labels[Labels.Length - 2] = NameOverall.ToUpper();

            TBalancePoints.Add(new PointPair(BalanceIncome, Labels.Length - 1));
            NegativeBalancePoints.Add(new PointPair(0, Labels.Length - 1));
            PositiveBalancePoints.Add(new PointPair(0, Labels.Length - 1));
            TotalBalancePoints.Add(new PointPair(0, Labels.Length - 1));
            Labels[Labels.Length - 1] = "Month Income";

            BarItem curve1;
            graphPane1.BarSettings.Base = BarBase.Y;
            curve1 = graphPane1.AddBar("Negative Balances", NegativeBalancePoints, UI.ExpenseColor);

            curve1 = graphPane1.AddBar("Positive Balances", PositiveBalancePoints, UI.IncomeColor);
            curve1 = graphPane1.AddBar(NameOverall, TotalBalancePoints, UI.TransferColor);
            curve1 = graphPane1.AddBar("", TBalancePoints, UI.IncomeColor);

            // More than 15 rows get smaller Y labels.
            if (Labels.Length > 15)
            {
                graphPane1.YAxis.Scale.FontSpec.Size = 12;
            }

            graphPane1.BarSettings.Base = BarBase.Y;
            graphPane1.XAxis.Scale.Mag = 0;
            graphPane1.XAxis.Scale.Format = "#,##0";
            graphPane1.YAxis.Scale.TextLabels = Labels;
            graphPane1.XAxis.Title.Text = Currency;
            
            // As in GraphDebtInterest, the scale is recorded before the final AxisChange.
            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);
            Graph.AxisChange();
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument; 
        }

        /// <summary>
        /// Horizontal usage bars per account for income, transfers in, expenses and transfers out,
        /// drawn as sorted overlays on a text Y axis. Each inner dictionary must hold all four
        /// payment types, or the lookup throws KeyNotFoundException. Every account adds five points
        /// to each series and five label slots, with its name at n*5+1. Income sits at row n*5,
        /// transfers in at n*2, and expenses and transfers out at n*2 + 0.5.
        /// </summary>
        public static System.Drawing.Printing.PrintDocument GraphAmountsUsage(
            Dictionary<BudDS.AccountRow,Dictionary<EPaymentType,float>> values,
            string Title,
            Panel InPanel,
            out ZedGraphControl Graph,
            string Currency,
            string AmountPeriod)
        {
            Graph = Graphs.ZedGraphInPanel(InPanel, Currency, false);
            GraphPane graphPane1 = Graph.GraphPane;
            Graphs.GetScale(graphPane1, InPanel, "Usage");

            graphPane1.Title.Text = Title;
            graphPane1.Legend.IsVisible = true;

            Graph.IsShowPointValues = true;
            graphPane1.YAxis.Scale.IsPreventLabelOverlap = false;
            Graph.PointValueFormat = Currency + "#,##0.00";

            graphPane1.Y2Axis.IsVisible = false;

            // Five label slots per account, only one of which gets a name.
            string[] Labels = new string[values.Count*5];
            graphPane1.YAxis.Title.Text = "";


            graphPane1.YAxis.Scale.IsLabelsInside = true;

            graphPane1.YAxis.Scale.IsUseTenPower = false;
            graphPane1.YAxis.MajorGrid.IsZeroLine = true;
            graphPane1.BarSettings.Type = BarType.SortedOverlay;
            // Zero-length Y ticks leave only the labels on that axis.
            graphPane1.YAxis.MajorTic.Size = 0;

            graphPane1.BarSettings.Base = BarBase.Y;

            graphPane1.XAxis.Type = AxisType.Linear;

            graphPane1.YAxis.Type = AxisType.Text;

            graphPane1.YAxis.Scale.Align = AlignP.Inside;
            graphPane1.YAxis.Scale.MajorStep = 1;
            PointPairList BalanceIncome = new PointPairList();
            PointPairList BalanceIncomeTransferIn = new PointPairList();
            PointPairList BalanceExpense = new PointPairList();
            PointPairList BalanceExpenseTransferOut = new PointPairList();
            int n = 0;
            // Accounts are processed in the dictionary's enumeration order.
            foreach (BudDS.AccountRow acc in values.Keys)
            {
                Labels[n * 5 + 1] = acc.Account;

                BalanceIncome.Add(new PointPair(values[acc][EPaymentType.Income], n*5));
                BalanceIncome.Add(new PointPair(0, n*5+1));
                BalanceIncome.Add(new PointPair(0, n * 5 + 1));
                BalanceIncome.Add(new PointPair(0, n * 5 + 1));
                BalanceIncome.Add(new PointPair(0, n * 5 + 1));

                
                BalanceExpense.Add(new PointPair(0, n*2));
                BalanceExpense.Add(new PointPair(0, n * 2));
                BalanceExpense.Add(new PointPair(values[acc][EPaymentType.Expenses], n * 2 + 0.5));
                BalanceExpense.Add(new PointPair(0, n * 2));
                BalanceExpense.Add(new PointPair(0, n * 2));
                
                BalanceIncomeTransferIn.Add(new PointPair(values[acc][EPaymentType.Transfers], n*2));
                BalanceIncomeTransferIn.Add(new PointPair(0, n * 2 + 0.5));
                BalanceIncomeTransferIn.Add(new PointPair(0, n * 2 + 0.5));
                BalanceIncomeTransferIn.Add(new PointPair(0, n * 2 + 0.5));
                BalanceIncomeTransferIn.Add(new PointPair(0, n * 2 + 0.5));

                BalanceExpenseTransferOut.Add(new PointPair(0, n*2));
                BalanceExpenseTransferOut.Add(new PointPair(0, n * 2));
                BalanceExpenseTransferOut.Add(new PointPair(values[acc][EPaymentType.TransferOut], n * 2 + 0.5));
                BalanceExpenseTransferOut.Add(new PointPair(0, n*2));
                BalanceExpenseTransferOut.Add(new PointPair(0, n*2));
                n++;
            }


            graphPane1.AddBar("Income", BalanceIncome, UI.IncomeColor);
            graphPane1.AddBar("Transfer In", BalanceIncomeTransferIn, UI.TransferColor);
            graphPane1.AddBar("Expenses", BalanceExpense, UI.ExpenseColor);
            graphPane1.AddBar("Transfer Out", BalanceExpenseTransferOut, System.Drawing.Color.HotPink);


            // More than 15 label slots, that is more than three accounts, get smaller Y labels.
            if (Labels.Length > 15)
            {
                graphPane1.YAxis.Scale.FontSpec.Size = 12;
            }
            

            graphPane1.BarSettings.Base = BarBase.Y;
            graphPane1.XAxis.Scale.Mag = 0;
            graphPane1.XAxis.Scale.Format = "#,##0";

            graphPane1.YAxis.Scale.TextLabels = Labels;
            graphPane1.XAxis.Title.Text = Currency + " " + AmountPeriod;
            

            // The scale is recorded here, before the final AxisChange recalculates the axes.
            Graphs.GetScaleValue(graphPane1, InPanel, graphPane1.YAxis.Scale.Min, graphPane1.YAxis.Scale.Max);
            Graph.AxisChange();
            Graph.PrintDocument.PrinterSettings.DefaultPageSettings.Landscape = true;
            return Graph.PrintDocument; 
        }

    }

}
