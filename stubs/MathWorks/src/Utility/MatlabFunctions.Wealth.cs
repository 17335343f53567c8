// Part of the stand-in for the MATLAB Compiler Runtime (see MWMCR.cs): wealth paths from simulated
// portfolio returns and cash-flow rules, and their distribution, potential and income.
//
// A wealth matrix (a matrix file, see MatlabFunctions.Simulation.cs) holds periods 0..T x paths: row 0
// is the starting value, row t the value after the return of period t and the cash flows at its end.
// A horizon of H years is row round(H f). Distributions are given at the percentiles 95, 75, 50, 25
// and 5, in that order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using MathWorks.MATLAB.NET.Arrays;

namespace MathWorks.MATLAB.NET.Utility
{
    internal static partial class MatlabFunctions
    {
        private static readonly double[] WealthPercentiles = { 0.95, 0.75, 0.5, 0.25, 0.05 };

        static partial void RegisterWealth()
        {
            // PortfolioReturns (T x P), AssetReturns (T x N x P), frequency, PortfolioValue, startDate
            // (text), Rules (path of the cash-flow rules XML), serializeToFile. Each period the value
            // earns the portfolio return, then the rules with a due date (the rule's start plus whole
            // periods of its periodicity, up to its end) within the period pay in (Contribution) or out (Disbursement, at most the value):
            //   FixedNominalDollar: Amount;  FixedRealDollar: Amount (1 + InflationRate)^y;
            //   ConstantGrowthNominalDollar: InitialAmount (1 + GrowthRate)^y;
            //   ConstantGrowthRealDollar: InitialAmount ((1 + GrowthRate)(1 + InflationRate))^y;
            //   ConstantIndexSurplus: InitialAmount times the growth of asset Index (1-based) since the
            //   rule's start;  ConstantIndexSurplusPercentage: the same times (1 + Surplus)^y;
            //   PercentOfPortfolioValue: Rate times the value;  SmoothedPercentOfPortfolioValue: Rate
            //   times the mean value at the last SmoothedWindow dates of SmoothedPeriodicity;
            // y being the years since the rule's start. With a LimitType other than None a rule's flow
            // stays within (1 - PreviousPeriodMin) and (1 + PreviousPeriodMax) times its previous one.
            // Outputs: wealth, contributions, disbursements and net cash flows, each (T + 1) x P.
            Register("ml_cashflowrules2wealth", (n, a) =>
            {
                const string f = "ml_cashflowrules2wealth";
                int[] portfolioDimensions, assetDimensions;
                double[] portfolio = ReadMatrixFile(Argument(a, 0, f), f, out portfolioDimensions);
                double[] assets = ReadMatrixFile(Argument(a, 1, f), f, out assetDimensions);
                double frequency = Scalar(a, 2, f), value = Scalar(a, 3, f);
                DateTime start = DateTime.Parse(Argument(a, 4, f).ToString(), CultureInfo.CurrentCulture);
                List<CashFlowRule> rules = ReadCashFlowRules(Argument(a, 5, f).ToString(), f);
                int periods = portfolioDimensions[0], paths = portfolio.Length / periods;
                int assetCount = assetDimensions.Length > 1 ? assetDimensions[1] : 1;
                DateTime[] dates = Enumerable.Range(0, periods + 1).Select(t => PeriodDate(start, t, (int)frequency, f)).ToArray();
                int rows = periods + 1;
                var wealth = new double[rows * paths];
                var contributions = new double[rows * paths];
                var disbursements = new double[rows * paths];
                for (int p = 0; p < paths; p++)
                {
                    var previousFlow = new double[rules.Count];
                    wealth[p * rows] = value;
                    for (int t = 1; t <= periods; t++)
                    {
                        int path = p, period = t;
                        double current = wealth[p * rows + t - 1] * (1 + portfolio[p * periods + t - 1]);
                        double paidIn = 0, paidOut = 0;
                        for (int r = 0; r < rules.Count; r++)
                        {
                            CashFlowRule rule = rules[r];
                            DateTime? due = DueDate(rule.Start, dates[t - 1], dates[t], rule.Periodicity);
                            if (due == null || due.Value > rule.End)
                                continue;
                            Func<int, double> indexGrowth = index =>
                            {
                                if (index < 1 || index > assetCount)
                                    throw new MWException(f + ": the rule " + rule.Id + " names asset " + index + " of " + assetCount);
                                double growth = 1;
                                for (int s = 1; s <= period; s++)
                                    if (dates[s] > rule.Start)
                                        growth *= 1 + assets[(s - 1) + periods * ((index - 1) + assetCount * path)];
                                return growth;
                            };
                            double flow = rule.Amount(dates[t], current, indexGrowth,
                                (window, periodicity) => SmoothedValue(wealth, path * rows, period, dates, window, periodicity, current));
                            if (rule.Limited && previousFlow[r] != 0)
                                flow = Math.Min(Math.Max(flow, previousFlow[r] * (1 - rule.DownsideLimit)), previousFlow[r] * (1 + rule.UpsideLimit));
                            previousFlow[r] = flow;
                            if (rule.IsContribution)
                                paidIn += flow;
                            else
                                paidOut += flow;
                        }
                        paidOut = Math.Min(paidOut, current + paidIn);
                        contributions[p * rows + t] = paidIn;
                        disbursements[p * rows + t] = paidOut;
                        wealth[p * rows + t] = current + paidIn - paidOut;
                    }
                }
                int[] shape = { rows, paths };
                return new MWArray[]
                {
                    WriteMatrixFile("Wealth", shape, wealth),
                    WriteMatrixFile("Contributions", shape, contributions),
                    WriteMatrixFile("Disbursements", shape, disbursements),
                    WriteMatrixFile("NetCashFlows", shape, contributions.Select((c, i) => c - disbursements[i]).ToArray())
                };
            });
            // ExcelFile, Dates (cell of text), Wealth (cell of matrix files, rows x paths), Names (cell of
            // text): an .xlsx workbook (MiniExcel) with a sheet for each matrix, named by its name (the
            // callers' Wlth_, Ctrb_ and Dsrb_ groups of each portfolio): a Date column holding the dates
            // row by row (rows past the last date have none), then a column for each path. Output: none.
            Register("ml_savewealthmatrixtoexcel", (n, a) =>
            {
                const string f = "ml_savewealthmatrixtoexcel";
                string path = Argument(a, 0, f).ToString();
                MWCellArray dates = Argument(a, 1, f) as MWCellArray, matrices = Argument(a, 2, f) as MWCellArray, names = Argument(a, 3, f) as MWCellArray;
                if (dates == null || matrices == null || names == null || matrices.NumberOfElements != names.NumberOfElements)
                    throw new MWException(f + ": the dates, wealth matrices and names are cell arrays, a name for each matrix");
                var workbook = new System.Data.DataSet();
                for (int m = 1; m <= matrices.NumberOfElements; m++)
                {
                    double[][] rows = WealthRows(matrices[m], f);
                    System.Data.DataTable sheet = workbook.Tables.Add(names[m].ToString());
                    sheet.Columns.Add("Date", typeof(string));
                    for (int p = 0; p < (rows.Length > 0 ? rows[0].Length : 0); p++)
                        sheet.Columns.Add("Path " + (p + 1), typeof(double));
                    for (int t = 0; t < rows.Length; t++)
                        sheet.Rows.Add(new object[] { t < dates.NumberOfElements ? dates[t + 1].ToString() : null }.Concat(rows[t].Cast<object>()).ToArray());
                }
                MiniExcelLibs.MiniExcel.SaveAs(path, workbook, overwriteFile: true);
                // No figure comes back (an empty array for the interface that asks for one)
                return new MWArray[] { new MWNumericArray() };
            });
            // NominalWealth (matrix or matrix file), inflationRate, frequency: W_t / (1 + i)^(t / f).
            Register("ml_nominalwealthtorealwealth", (n, a) =>
            {
                const string f = "ml_nominalwealthtorealwealth";
                double inflation = Scalar(a, 1, f), frequency = Scalar(a, 2, f);
                return new[] { MapWealth(Argument(a, 0, f), f, (t, p, w) => w / Math.Pow(1 + inflation, t / frequency)) };
            });
            // NominalWealth, AssetReturns, inflationIndex (1-based asset), frequency: W_t divided by the
            // growth of the inflation asset over the first t periods of its path.
            Register("ml_nominalWealth2StochasticRealWealth", (n, a) =>
            {
                const string f = "ml_nominalWealth2StochasticRealWealth";
                int[] assetDimensions;
                double[] assets = ReadMatrixFile(Argument(a, 1, f), f, out assetDimensions);
                int index = (int)Scalar(a, 2, f), periods = assetDimensions[0], count = assetDimensions.Length > 1 ? assetDimensions[1] : 1;
                if (index < 1 || index > count)
                    throw new MWException(f + ": the inflation asset " + index + " is not among the " + count + " assets");
                return new[] { MapWealth(Argument(a, 0, f), f, (t, p, w) =>
                {
                    double growth = 1;
                    for (int s = 0; s < Math.Min(t, periods); s++)
                        growth *= 1 + assets[s + periods * ((index - 1) + count * p)];
                    return w / growth;
                }) };
            });
            // Wealth [, TargetHorizon, Frequency]: the percentiles of every row (rows x 5), or of the
            // horizon's row (1 x 5), and the percentile levels (1 x 5).
            Register("ml_wealthdistribution", (n, a) =>
            {
                const string f = "ml_wealthdistribution";
                double[][] rows = WealthRows(Argument(a, 0, f), f);
                if (IsGiven(a, 1))
                    rows = new[] { rows[HorizonRow(Scalar(a, 1, f), IsGiven(a, 2) ? Scalar(a, 2, f) : 1, rows.Length)] };
                var result = new double[rows.Length, WealthPercentiles.Length];
                for (int r = 0; r < rows.Length; r++)
                    for (int k = 0; k < WealthPercentiles.Length; k++)
                        result[r, k] = Numerics.Quantile(rows[r], WealthPercentiles[k]);
                return new[] { Out(result), OutRow(WealthPercentiles) };
            });
            // Wealth, Confidence [, targetHorizon, frequency]: the wealth reached with probability
            // Confidence, the (1 - Confidence) quantile, at the horizon (1 x 1) or at every row (rows x 1).
            Register("ml_wealthpotential", (n, a) =>
            {
                const string f = "ml_wealthpotential";
                double[][] rows = WealthRows(Argument(a, 0, f), f);
                double confidence = Scalar(a, 1, f);
                if (IsGiven(a, 2))
                    return new[] { Out(Numerics.Quantile(rows[HorizonRow(Scalar(a, 2, f), IsGiven(a, 3) ? Scalar(a, 3, f) : 1, rows.Length)], 1 - confidence)) };
                return new[] { OutColumn(rows.Select(r => Numerics.Quantile(r, 1 - confidence)).ToArray()) };
            });
            // Wealth, TargetWealth, targetHorizon, frequency: the share of paths at or above the target.
            Register("ml_targetwealthprobability", (n, a) =>
            {
                const string f = "ml_targetwealthprobability";
                double[][] rows = WealthRows(Argument(a, 0, f), f);
                double target = Scalar(a, 1, f);
                double[] atHorizon = rows[HorizonRow(Scalar(a, 2, f), Scalar(a, 3, f), rows.Length)];
                return new[] { Out(atHorizon.Count(w => w >= target) / (double)atHorizon.Length) };
            });
            // The wealth at the investment horizon, less the transition tax, buys a yearly income
            // growing with inflation g for the annuity horizon of n years at the interest rate i,
            // leaving the remainder R at its end, taxed at the annuity tax rate:
            //   income = ((1 - transition tax) W - R / (1 + i)^n) (i - g) / (1 - ((1 + g)/(1 + i))^n)
            //            (1 - annuity tax), divided by (1 + i) when paid at the start of each year.
            // Wealth, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate, Remainder,
            // IsCashFlowBegin, Horizon, TargetHorizon, Frequency: the income's percentiles (1 x 5).
            Register("ml_incomedistribution", (n, a) =>
            {
                const string f = "ml_incomedistribution";
                double[] incomes = Incomes(a, f, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9);
                return new[] { OutRow(WealthPercentiles.Select(k => Numerics.Quantile(incomes, k)).ToArray()) };
            });
            // Wealth, Remainder, InterestRate, InflationRate, TransitionTaxRate, AnnuityTaxRate,
            // Confidence, Horizon, TargetHorizon, Frequency, IsCashFlowBegin: the income reached with
            // probability Confidence.
            Register("ml_incomepotential", (n, a) =>
            {
                const string f = "ml_incomepotential";
                double[] incomes = Incomes(a, f, 0, 2, 3, 4, 5, 1, 10, 7, 8, 9);
                return new[] { Out(Numerics.Quantile(incomes, 1 - Scalar(a, 6, f))) };
            });
            // Wealth, TargetIncome, Remainder, InterestRate, InflationRate, TransitionTaxRate,
            // AnnuityTaxRate, Horizon, TargetHorizon, Frequency, IsCashFlowBegin: the share of paths
            // whose income reaches the target.
            Register("ml_targetincomeprobability", (n, a) =>
            {
                const string f = "ml_targetincomeprobability";
                double[] incomes = Incomes(a, f, 0, 3, 4, 5, 6, 2, 10, 7, 8, 9);
                double target = Scalar(a, 1, f);
                return new[] { Out(incomes.Count(v => v >= target) / (double)incomes.Length) };
            });
        }

        private static double[] Incomes(MWArray[] a, string f, int wealthAt, int interestAt, int inflationAt, int transitionAt, int annuityTaxAt,
            int remainderAt, int beginAt, int horizonAt, int annuityHorizonAt, int frequencyAt)
        {
            double[][] rows = WealthRows(Argument(a, wealthAt, f), f);
            double i = Scalar(a, interestAt, f), g = Scalar(a, inflationAt, f);
            double transition = Scalar(a, transitionAt, f), annuityTax = Scalar(a, annuityTaxAt, f), remainder = Scalar(a, remainderAt, f);
            bool begin = Flag(a, beginAt, f);
            double years = Scalar(a, annuityHorizonAt, f);
            double[] atHorizon = rows[HorizonRow(Scalar(a, horizonAt, f), Scalar(a, frequencyAt, f), rows.Length)];
            double annuityFactor = Math.Abs(i - g) < 1e-12
                ? years / (1 + i)
                : (1 - Math.Pow((1 + g) / (1 + i), years)) / (i - g);
            if (begin)
                annuityFactor *= 1 + i;
            return atHorizon.Select(w => ((1 - transition) * w - remainder / Math.Pow(1 + i, years)) / annuityFactor * (1 - annuityTax)).ToArray();
        }

        private static int HorizonRow(double horizon, double frequency, int rows)
        {
            return Math.Max(0, Math.Min(rows - 1, (int)Math.Round(horizon * frequency)));
        }

        /// <summary>The wealth values row by row (periods), each row over the paths.</summary>
        private static double[][] WealthRows(MWArray wealth, string f)
        {
            int[] dimensions = wealth.Dimensions;
            double[] values = wealth is MWStructArray ? ReadMatrixFile(wealth, f, out dimensions) : Values(wealth, f);
            int rows = dimensions[0], paths = values.Length / Math.Max(rows, 1);
            return Enumerable.Range(0, rows).Select(t => Enumerable.Range(0, paths).Select(p => values[p * rows + t]).ToArray()).ToArray();
        }

        /// <summary>Applies map(row, path, value) to a wealth matrix or matrix file, giving the same kind back.</summary>
        private static MWArray MapWealth(MWArray wealth, string f, Func<int, int, double, double> map)
        {
            int[] dimensions = wealth.Dimensions;
            bool isFile = wealth is MWStructArray;
            double[] values = isFile ? ReadMatrixFile(wealth, f, out dimensions) : Values(wealth, f);
            int rows = dimensions[0];
            double[] mapped = values.Select((w, k) => map(k % rows, k / rows, w)).ToArray();
            return isFile ? (MWArray)WriteMatrixFile("RealWealth", dimensions, mapped) : new MWNumericArray(dimensions, mapped, MWNumericType.Double);
        }

        private static DateTime PeriodDate(DateTime start, int step, int frequency, string f)
        {
            DateTime date = start;
            if (frequency == 250 || frequency == 52)
            {
                for (int s = 0; s < step; s++)
                    date = NextDate(start, date, s + 1, frequency, f);
                return date;
            }
            return step == 0 ? start : NextDate(start, start, step, frequency, f);
        }

        /// <summary>The rule's latest due date (its start plus whole periods of its periodicity) after the
        /// previous date and not after the date, or null when none falls between them.</summary>
        private static DateTime? DueDate(DateTime ruleStart, DateTime previous, DateTime date, string periodicity)
        {
            if (date < ruleStart)
                return null;
            DateTime due;
            switch (periodicity)
            {
                case "Daily": due = date; break;
                case "Weekly": due = ruleStart.AddDays(7 * Math.Floor((date - ruleStart).TotalDays / 7)); break;
                default:
                    int step = periodicity == "Quarterly" ? 3 : periodicity == "Monthly" ? 1 : 12;
                    int months = (date.Year - ruleStart.Year) * 12 + date.Month - ruleStart.Month;
                    due = ruleStart.AddMonths(months / step * step);
                    if (due > date)
                        due = ruleStart.AddMonths((months / step - 1) * step);
                    break;
            }
            return due > previous && due >= ruleStart ? due : (DateTime?)null;
        }

        /// <summary>The mean wealth at the last window dates of the periodicity, the current value included.</summary>
        private static double SmoothedValue(double[] wealth, int offset, int period, DateTime[] dates, int window, string periodicity, double current)
        {
            var values = new List<double> { current };
            DateTime last = dates[period];
            for (int s = period - 1; s >= 0 && values.Count < Math.Max(1, window); s--)
            {
                int months = (last.Year - dates[s].Year) * 12 + last.Month - dates[s].Month;
                if (periodicity == "Yearly" ? months >= 12 : periodicity == "Quarterly" ? months >= 3 : true)
                {
                    values.Add(wealth[offset + s]);
                    last = dates[s];
                }
            }
            return values.Average();
        }

        private class CashFlowRule
        {
            internal string Kind, Id, Periodicity;
            internal DateTime Start, End;
            internal bool IsContribution, Limited;
            internal double UpsideLimit, DownsideLimit;
            internal XElement Element;

            internal double Number(string name)
            {
                XElement e = Element.Elements().FirstOrDefault(x => x.Name.LocalName == name);
                if (e == null)
                    throw new MWException("ml_cashflowrules2wealth: the rule " + Id + " (" + Kind + ") has no " + name);
                return double.Parse(e.Value, CultureInfo.InvariantCulture);
            }

            internal string Text(string name)
            {
                XElement e = Element.Elements().FirstOrDefault(x => x.Name.LocalName == name);
                return e == null ? null : e.Value.Trim();
            }

            internal double Amount(DateTime date, double current, Func<int, double> indexGrowth, Func<int, string, double> smoothed)
            {
                double years = (date - Start).TotalDays / 365.25;
                switch (Kind)
                {
                    case "FixedNominalDollar": return Number("Amount");
                    case "FixedRealDollar": return Number("Amount") * Math.Pow(1 + Number("InflationRate"), years);
                    case "ConstantGrowthNominalDollar": return Number("InitialAmount") * Math.Pow(1 + Number("GrowthRate"), years);
                    case "ConstantGrowthRealDollar": return Number("InitialAmount") * Math.Pow((1 + Number("GrowthRate")) * (1 + Number("InflationRate")), years);
                    case "ConstantIndexSurplus": return Number("InitialAmount") * indexGrowth((int)Number("Index"));
                    case "ConstantIndexSurplusPercentage": return Number("InitialAmount") * indexGrowth((int)Number("Index")) * Math.Pow(1 + Number("Surplus"), years);
                    case "PercentOfPortfolioValue": return Number("Rate") * current;
                    case "SmoothedPercentOfPortfolioValue": return Number("Rate") * smoothed((int)Number("SmoothedWindow"), Text("SmoothedPeriodicity"));
                    default: throw new MWException("ml_cashflowrules2wealth: unknown cash-flow rule " + Kind);
                }
            }
        }

        private static List<CashFlowRule> ReadCashFlowRules(string path, string f)
        {
            XDocument document;
            try
            {
                // No rules defined (the rules text is empty): the wealth only earns its returns.
                if (System.IO.File.ReadAllText(path).Trim().Length == 0)
                    return new List<CashFlowRule>();
                document = XDocument.Load(path);
            }
            catch (Exception e)
            {
                throw new MWException(f + ": the cash-flow rules " + path + " cannot be read (" + e.Message + ")");
            }
            if (document.Root == null || document.Root.Name.LocalName != "CashFlowRules")
                throw new MWException(f + ": " + path + " holds no CashFlowRules");
            return document.Root.Elements().Select(e =>
            {
                var rule = new CashFlowRule { Kind = e.Name.LocalName, Element = e };
                rule.Id = rule.Text("ID");
                rule.Start = DateTime.Parse(rule.Text("StartDate"), CultureInfo.InvariantCulture);
                rule.End = DateTime.Parse(rule.Text("EndDate"), CultureInfo.InvariantCulture);
                rule.IsContribution = rule.Text("CashFlowDirection") == "Contribution";
                rule.Periodicity = rule.Text("CashFlowPeriodicity") ?? "Yearly";
                string limit = rule.Text("LimitType");
                rule.Limited = limit != null && limit != "None";
                if (rule.Limited)
                {
                    rule.UpsideLimit = rule.Number("PreviousPeriodMax");
                    rule.DownsideLimit = rule.Number("PreviousPeriodMin");
                }
                return rule;
            }).ToList();
        }
    }
}
