using System;
using System.Reflection;
using MathWorks.MATLAB.NET.Arrays;
using MathWorks.MATLAB.NET.Utility;
namespace MatlabCalculator {
  /// <summary>
  /// The Calculator class provides a managed interface to the C/C++ code
  /// in MatlabCalculator.dll.
  /// </summary>
  public partial class Calculator : IDisposable {
    /// <summary>
    /// The CLR runs this once per AppDomain, before the first instance is created or a static
    /// member is used. All instances therefore share the single runtime set up here, and the
    /// archive is loaded once per process rather than once per object.
    /// </summary>
    static Calculator() {
      // The MWArray runtime must already be initialised before any Calculator is touched.
      // Otherwise nothing below runs and the type fails to initialise.
      if (MWMCR.MCRAppInitialized) {
        Assembly asm = Assembly.GetExecutingAssembly();
        // Location is empty when the assembly was loaded from a byte array, and then the folder
        // cannot be derived in the next two lines.
        string path = asm.Location;
        // Expects a path with at least one backslash or slash. For
        // "C:\app\bin\MatlabCalculator.dll", len is 10 and the Remove below leaves "C:\app\bin",
        // the folder without a trailing separator. With no separator, len is -1, Remove throws
        // ArgumentOutOfRangeException, and the static constructor fails.
        int len = path.LastIndexOfAny(@"\/".ToCharArray());
        path = path.Remove(len, path.Length - len);
        // The name is matched as a substring because embedded resource names carry a prefix,
        // usually the default namespace and folder, so the manifest name is longer than the file
        // name.
        string ctfFilePath = @"MatlabCalculator.ctf";
        // This stays null if no manifest resource contains the archive name, and the null is
        // passed on to MWMCR as it is.
        System.IO.Stream embeddedCtfStream = null;
        String[] resources = asm.GetManifestResourceNames ();
        foreach (string name in resources) {
          // string.Contains compares ordinally and case-sensitively, so a resource whose name
          // differs only in letter case is not picked up.
          if (name.Contains (ctfFilePath)) {
            // The stream is not closed or disposed by this class; it is handed to MWMCR open.
            embeddedCtfStream = asm.GetManifestResourceStream (name);
            // The first name in the returned array that contains the archive name wins. Any later
            // match is ignored.
            break;
          }
        }
        // This is the only assignment to mcr, so it is set once per AppDomain and never replaced
        // afterwards.
        mcr = new MWMCR("",
                    path, embeddedCtfStream, true);
      }
      else {
        // Because this is thrown from a static constructor, callers receive it wrapped in
        // TypeInitializationException rather than as ApplicationException. Every later use of the
        // type in the same AppDomain throws again.
        throw new ApplicationException("MWArray assembly could not be initialized");
      }
    }
    /// <summary>
    /// Constructs a new instance of the Calculator class.
    /// </summary>
    public Calculator() {
    }
    /// <summary>
    /// The finalizer calls the Dispose(bool) method.
    /// </summary>
    ~Calculator() {
      // Passing false marks the call as coming from the finalizer thread, where other managed
      // objects may already be finalised. The body currently does the same for either value.
      Dispose(false);
    }
    /// <summary>
    /// Disposes this object
    /// </summary>
    public void Dispose() {
      // Passing true marks a deliberate call from user code, as opposed to the finalizer path.
      Dispose(true);
      // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed. This
      // also spares the object a pass through the finalization queue.
      System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Protected implementation of Dispose pattern
    /// </summary>
    /// <param name="disposing"></param>
    protected virtual void Dispose(bool disposing) {
      // The flag makes Dispose idempotent: a second call, or the finalizer after a Dispose whose
      // SuppressFinalize did not run, finds it set and does nothing more. Only the flag changes.
      // The static mcr is left running, so disposing one instance never affects another.
      if (!disposed) {
        disposed = true;
      }
    }
    //MATLAB function: corr2cov

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the corr2cov MATLAB function</returns>
    public MWArray corr2cov() {
      // Every wrapper forwards to the shared mcr by function name. The string must match the name
      // compiled into the archive exactly, so renaming the C# method is harmless but changing the
      // string breaks the lookup. This form calls the function with no inputs, and anything it
      // does then is decided inside the MATLAB function.
      return mcr.EvaluateFunction("corr2cov");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="ExpSigma">Input argument #1</param>
    /// <returns>1-input Objectinterface to the corr2cov MATLAB function</returns>
    public MWArray corr2cov(MWArray ExpSigma) {
      // Arguments are positional, so ExpSigma is always the first MATLAB input whichever overload
      // is used.
      return mcr.EvaluateFunction("corr2cov", ExpSigma);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="ExpSigma">Input argument #1</param>
    /// <param name="ExpCorrC">Input argument #2</param>
    /// <returns>2-input Objectinterface to the corr2cov MATLAB function</returns>
    public MWArray corr2cov(MWArray ExpSigma, MWArray ExpCorrC) {
      // ExpSigma holds N standard deviations and ExpCorrC is the N by N correlation matrix, so the
      // vector length must equal the matrix size. For example, 3 deviations need a 3x3 matrix.
      return mcr.EvaluateFunction("corr2cov", ExpSigma, ExpCorrC);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] corr2cov(int numArgsOut) {
      // An int first argument always binds to these overloads, because an exact match beats any
      // conversion to MWArray. The number is taken as the output count, never as a MATLAB input.
      // The returned array holds the outputs in the order the function declares them, and corr2cov
      // declares one, ExpCov.
      return mcr.EvaluateFunction(numArgsOut, "corr2cov");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ExpSigma">Input argument #1</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] corr2cov(int numArgsOut, MWArray ExpSigma) {
      return mcr.EvaluateFunction(numArgsOut, "corr2cov", ExpSigma);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the corr2cov MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="ExpSigma">Input argument #1</param>
    /// <param name="ExpCorrC">Input argument #2</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] corr2cov(int numArgsOut, MWArray ExpSigma, MWArray ExpCorrC) {
      return mcr.EvaluateFunction(numArgsOut, "corr2cov", ExpSigma, ExpCorrC);
    }

    /// <summary>
    /// Provides an interface for the corr2cov function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function ExpCov = corr2cov(ExpSigma, ExpCorrC)<newpara></newpara>
    /// % PURPOSE: computes a variance-covariance matrix from<newpara></newpara>
    /// %          standard deviation and correlation matrices<newpara></newpara>
    /// % 
    /// -----------------------------------------------------<newpara></newpara>
    /// % USAGE: corr2cov(std,corr)<newpara></newpara>
    /// where: std  = a vector of standard deviations<newpara></newpara>
    /// corr = a correlation matrix<newpara></newpara>
    /// 
    /// /---------------------------------------------------<newpara></newpara>
    /// % RETURNS:<newpara></newpara>
    /// % cov = a covariance matrix<newpara></newpara>
    /// % 
    /// % SEE ALSO: cov2corr()<newpara></newpara>
    /// %-----------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  corr2cov(ExpSigma, ExpCorrC as arithmetic double vector [Rows,Columns]) as double matrix<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void corr2cov(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // argsIn is forwarded as one positional list, so its element order is the MATLAB argument
      // order. This is the only form that can pass a number of inputs chosen at run time. The
      // runtime call here takes the name first and the count second, the reverse of the int
      // overloads.
      mcr.EvaluateFunction("corr2cov", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_aftertaxreturns

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_aftertaxreturns MATLAB function</returns>
    public MWArray ml_aftertaxreturns() {
      // This and every single-output form below return only the first MATLAB output.
      return mcr.EvaluateFunction("ml_aftertaxreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <param name="PretaxReturns">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_aftertaxreturns MATLAB function</returns>
    public MWArray ml_aftertaxreturns(MWArray PretaxReturns) {
      return mcr.EvaluateFunction("ml_aftertaxreturns", PretaxReturns);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <param name="PretaxReturns">Input argument #1</param>
    /// <param name="EffectiveTaxRates">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_aftertaxreturns MATLAB function</returns>
    public MWArray ml_aftertaxreturns(MWArray PretaxReturns, MWArray EffectiveTaxRates) {
      // Both inputs carry one entry per asset class. The documented example pairs an 11x1 column
      // of returns with a 1x11 row of rates, each 0.48. The orientations differ, but the lengths
      // match.
      return mcr.EvaluateFunction("ml_aftertaxreturns", PretaxReturns, EffectiveTaxRates);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxreturns(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxreturns");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <param name="PretaxReturns">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxreturns(int numArgsOut, MWArray PretaxReturns) {
      // With only PretaxReturns given, the tax rates are missing on the MATLAB side. Their
      // handling there is not decided in this class.
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxreturns", PretaxReturns);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_aftertaxreturns MATLAB function.
    /// </summary>
    /// <param name="PretaxReturns">Input argument #1</param>
    /// <param name="EffectiveTaxRates">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxreturns(int numArgsOut, MWArray PretaxReturns, MWArray EffectiveTaxRates) {
      // The function declares the single output AfterTaxReturnArray, documented as N by 1, so
      // numArgsOut is normally 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxreturns", PretaxReturns, EffectiveTaxRates);
    }

    /// <summary>
    /// Provides an interface for the ml_aftertaxreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function AfterTaxReturnArray = ml_aftertaxreturns(PretaxReturns, EffectiveTaxRates)<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % TG_Emporium 2.2<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % PURPOSE:<newpara></newpara>
    /// % Estimates after-tax asset class returns based on assumptions around <newpara></newpara>
    /// % pre-tax returns and asset class tax rates.<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:        AfterTaxReturnArray = ml_aftertaxreturns(PretaxReturns, EffectiveTaxRates);<newpara></newpara>
    /// % EXAMPLE:      [ret_inp] = ml_aftertaxreturns([0; 0.0964258593176213; 0.0536412250160223; 0.0782167213260568; 0.0635771738736332; 0.0683275082636718; 0.0869606791526473; 0.0641253556027679; 0.0733824838968379; 0.0688663653980041; 0.0811005501461199], [0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48]);<newpara></newpara>
    /// %           TG_PLOT_Matrix((P_ret+0.02)', risk', opt_wgt', names);<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// % RETURNS:       AfterTaxReturnArray - %Nx1%Array - Nx1 Vector Array of annualised after-tax returns<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_aftertaxreturns(PretaxReturns as arithmetic double vector [Rows,Columns], EffectiveTaxRates as arithmetic double vector [Rows,Columns]) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_aftertaxreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // argsIn must hold PretaxReturns first and EffectiveTaxRates second.
      mcr.EvaluateFunction("ml_aftertaxreturns", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_aftertaxrisk

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_aftertaxrisk MATLAB function</returns>
    public MWArray ml_aftertaxrisk() {
      return mcr.EvaluateFunction("ml_aftertaxrisk");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <param name="PretaxRisk">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_aftertaxrisk MATLAB function</returns>
    public MWArray ml_aftertaxrisk(MWArray PretaxRisk) {
      // PretaxRisk takes the first position here, just as PretaxReturns does in
      // ml_aftertaxreturns.
      return mcr.EvaluateFunction("ml_aftertaxrisk", PretaxRisk);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <param name="PretaxRisk">Input argument #1</param>
    /// <param name="EffectiveTaxRates">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_aftertaxrisk MATLAB function</returns>
    public MWArray ml_aftertaxrisk(MWArray PretaxRisk, MWArray EffectiveTaxRates) {
      // The documented call again pairs an 11x1 column with a 1x11 row of 0.48 rates, one entry
      // per asset class.
      return mcr.EvaluateFunction("ml_aftertaxrisk", PretaxRisk, EffectiveTaxRates);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxrisk(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxrisk");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <param name="PretaxRisk">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxrisk(int numArgsOut, MWArray PretaxRisk) {
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxrisk", PretaxRisk);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_aftertaxrisk MATLAB function.
    /// </summary>
    /// <param name="PretaxRisk">Input argument #1</param>
    /// <param name="EffectiveTaxRates">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_aftertaxrisk(int numArgsOut, MWArray PretaxRisk, MWArray EffectiveTaxRates) {
      // The function declares the single output AfterTaxRiskArray, N by 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_aftertaxrisk", PretaxRisk, EffectiveTaxRates);
    }

    /// <summary>
    /// Provides an interface for the ml_aftertaxrisk function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function AfterTaxRiskArray = ml_aftertaxrisk(PretaxRisk, EffectiveTaxRates)<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % TG_Emporium 2.2<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % PURPOSE:<newpara></newpara>
    /// % Estimates after-tax asset class risks based on assumptions around <newpara></newpara>
    /// % pre-tax returns and asset class tax rates.<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:        AfterTaxRiskArray = ml_aftertaxrisk(PretaxRisk, EffectiveTaxRates);<newpara></newpara>
    /// % EXAMPLE:      [AFTsigma] = ml_aftertaxrisk([0.00628897075462175; -0.0542987970600785; 0.0289527290697054; 0.00848348841417367; 0.00595398783833092; 0.0200791781210794; 0.0510179720905236; 0.0310736217978308; 0.0187380121613022; 0.0095172426374244; 0.0181183557013125], [0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48 0.48]);<newpara></newpara>
    /// %           TG_PLOT_Matrix((P_ret+0.02)', risk', opt_wgt', names);<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// % RETURNS:       AfterTaxRiskArray - %Nx1%Array - Nx1 Vector Array of annualised after-tax returns<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_aftertaxrisk(PretaxRisk as arithmetic double vector [Rows,Columns], EffectiveTaxRates as arithmetic double vector [Rows,Columns]) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_aftertaxrisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // argsIn must hold PretaxRisk first and EffectiveTaxRates second.
      mcr.EvaluateFunction("ml_aftertaxrisk", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_annualizepastreturns

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_annualizepastreturns MATLAB function</returns>
    public MWArray ml_annualizepastreturns() {
      return mcr.EvaluateFunction("ml_annualizepastreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_annualizepastreturns MATLAB function</returns>
    public MWArray ml_annualizepastreturns(MWArray Returns) {
      return mcr.EvaluateFunction("ml_annualizepastreturns", Returns);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_annualizepastreturns MATLAB function</returns>
    public MWArray ml_annualizepastreturns(MWArray Returns, MWArray frequency) {
      // Per the signature, frequency is a double scalar while Returns is a vector. The result is
      // documented as an N by 1 array of annualised values.
      return mcr.EvaluateFunction("ml_annualizepastreturns", Returns, frequency);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizepastreturns(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizepastreturns");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizepastreturns(int numArgsOut, MWArray Returns) {
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizepastreturns", Returns);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_annualizepastreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizepastreturns(int numArgsOut, MWArray Returns, MWArray frequency) {
      // The single declared output is AnnuallReturnArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizepastreturns", Returns, frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_annualizepastreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function AnnuallReturnArray = ml_annualizepastreturns(Returns, frequency)<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % TG_Emporium 2.2<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % PURPOSE:<newpara></newpara>
    /// % Calculates an annual geometric average from Equity_Data_Matrix returns.<newpara></newpara>
    /// %<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:        AnnuallReturnArray = ml_annualizepastreturns(Returns, frequency);<newpara></newpara>
    /// % EXAMPLE:      <newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// % RETURNS:       AnnuallReturnArray - %Nx1%Array - Nx1 Vector Array of annualised returns<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_annualizepastreturns(Returns as arithmetic double vector [Rows,Columns], frequency as arithmetic double scalar [value]) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_annualizepastreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // argsIn must hold Returns first and frequency second.
      mcr.EvaluateFunction("ml_annualizepastreturns", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_annualizerisk

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_annualizerisk MATLAB function</returns>
    public MWArray ml_annualizerisk() {
      return mcr.EvaluateFunction("ml_annualizerisk");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_annualizerisk MATLAB function</returns>
    public MWArray ml_annualizerisk(MWArray returns) {
      return mcr.EvaluateFunction("ml_annualizerisk", returns);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="sigma_DM">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_annualizerisk MATLAB function</returns>
    public MWArray ml_annualizerisk(MWArray returns, MWArray sigma_DM) {
      // The signature lists sigma_DM as an optional single-precision scalar, not a double, unlike
      // the other inputs.
      return mcr.EvaluateFunction("ml_annualizerisk", returns, sigma_DM);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="sigma_DM">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>3-input Objectinterface to the ml_annualizerisk MATLAB function</returns>
    public MWArray ml_annualizerisk(MWArray returns, MWArray sigma_DM, MWArray frequency) {
      // The documented single-year call is ml_annualizerisk(returns,[],frequency). To pass
      // frequency without sigma_DM, use this overload with an empty array in the sigma_DM
      // position, because inputs are positional and frequency is always third.
      return mcr.EvaluateFunction("ml_annualizerisk", returns, sigma_DM, frequency);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizerisk(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizerisk");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizerisk(int numArgsOut, MWArray returns) {
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizerisk", returns);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="sigma_DM">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizerisk(int numArgsOut, MWArray returns, MWArray sigma_DM) {
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizerisk", returns, sigma_DM);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_annualizerisk MATLAB function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="sigma_DM">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_annualizerisk(int numArgsOut, MWArray returns, MWArray sigma_DM, MWArray frequency) {
      // The single declared output is AnnuallRiskArray, documented as N by 1.
      return mcr.EvaluateFunction(numArgsOut, "ml_annualizerisk", returns, sigma_DM, frequency);
    }

    /// <summary>
    /// Provides an interface for the ml_annualizerisk function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function AnnuallRiskArray = ml_annualizerisk(returns, sigma_DM, frequency)%----------------------------------------------------------------<newpara></newpara>
    /// % TG_Emporium 2.2<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % PURPOSE:<newpara></newpara>
    /// %   Calculates the annualised risk (or sample std).<newpara></newpara>
    /// %   Only for sample std: Use the recursive formula for Std when new returns observed.<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:        AnnuallRiskArray = ml_annualizerisk(returns,[],frequency);                     - %single year risk %<newpara></newpara>
    /// %               AnnuallRiskArray = ml_annualizerisk(returns, sigma_DM, frequency);             - %multi year risk%<newpara></newpara>
    /// %               AnnuallRiskArray = ml_annualizerisk(returns, sigma_DM, frequency,horizon);     - %multi year risk with horizon shorter than frequency%<newpara></newpara>
    /// % EXAMPLE:      [annualised_Risk] = ml_annualizerisk(Returns,sigma_DM,frequency);<newpara></newpara>
    /// % <newpara></newpara>
    /// %                   - %multi year risk with delayed start%<newpara></newpara>
    /// %                annualised_Risk = ml_annualizerisk(returns, sigma_DM, frequency, horizon);<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// % RETURNS:       AnnuallRiskArray - %Nx1%Array - Nx1 Vector Array of annualised Risk<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_annualizerisk(returns as arithmetic double vector [Rows,Columns], sigma_DM as arithmetic single scalar [1] optional, frequency as arithmetic double scalar [value] optional) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_annualizerisk(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // The usage text also shows a fourth horizon input. Every typed overload stops at frequency,
      // so only this array form can send more than three inputs.
      mcr.EvaluateFunction("ml_annualizerisk", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_arithmetic2geometricreturns

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function</returns>
    public MWArray ml_arithmetic2geometricreturns() {
      return mcr.EvaluateFunction("ml_arithmetic2geometricreturns");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function</returns>
    public MWArray ml_arithmetic2geometricreturns(MWArray Returns) {
      return mcr.EvaluateFunction("ml_arithmetic2geometricreturns", Returns);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function</returns>
    public MWArray ml_arithmetic2geometricreturns(MWArray Returns, MWArray Risk) {
      // Per the signature, Returns and Risk are both double vectors. The result is documented as
      // an N by 1 array of geometric returns.
      return mcr.EvaluateFunction("ml_arithmetic2geometricreturns", Returns, Risk);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_arithmetic2geometricreturns(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_arithmetic2geometricreturns");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_arithmetic2geometricreturns(int numArgsOut, MWArray Returns) {
      return mcr.EvaluateFunction(numArgsOut, "ml_arithmetic2geometricreturns", Returns);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_arithmetic2geometricreturns MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Risk">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_arithmetic2geometricreturns(int numArgsOut, MWArray Returns, MWArray Risk) {
      // The single declared output is GeometricReturnArray.
      return mcr.EvaluateFunction(numArgsOut, "ml_arithmetic2geometricreturns", Returns, Risk);
    }

    /// <summary>
    /// Provides an interface for the ml_arithmetic2geometricreturns function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function GeometricReturnArray = ml_arithmetic2geometricreturns(Returns,Risk)<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % TG_Emporium 2.2<newpara></newpara>
    /// %----------------------------------------------------------------<newpara></newpara>
    /// % PURPOSE:<newpara></newpara>
    /// % Converts historical or expected arithmetic to geometric returns<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:        GeometricReturnArray = ml_arithmetic2geometricreturns(Returns,Risk);<newpara></newpara>
    /// % EXAMPLE:      <newpara></newpara>
    /// %<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// % RETURNS:       GeometricReturnArray - %Nx1%Array - Nx1 Vector Array of geometric returns<newpara></newpara>
    /// %-------------------------------------------------------------------<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_arithmetic2geometricreturns(Returns as arithmetic double vector [Rows,Columns], Risk as arithmetic double vector [Rows,Columns]) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_arithmetic2geometricreturns(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // argsIn must hold Returns first and Risk second.
      mcr.EvaluateFunction("ml_arithmetic2geometricreturns", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_basecurrencyconvert

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_basecurrencyconvert MATLAB function</returns>
    public MWArray ml_basecurrencyconvert() {
      return mcr.EvaluateFunction("ml_basecurrencyconvert");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_basecurrencyconvert MATLAB function</returns>
    public MWArray ml_basecurrencyconvert(MWArray Returns_in1) {
      return mcr.EvaluateFunction("ml_basecurrencyconvert", Returns_in1);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_basecurrencyconvert MATLAB function</returns>
    public MWArray ml_basecurrencyconvert(MWArray Returns_in1, MWArray FXSeries) {
      // Returns_in1 is documented as P by N (P periods, N series) and FXSeries as P by 1, so both
      // need the same number of rows. In FXSeries, positive values mean the local or base currency
      // strengthened. Per the usage text, this two-input form suits local returns whose FX series
      // is not yet in base.
      return mcr.EvaluateFunction("ml_basecurrencyconvert", Returns_in1, FXSeries);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <param name="isFXInBase">Input argument #3</param>
    /// <returns>3-input Objectinterface to the ml_basecurrencyconvert MATLAB function</returns>
    public MWArray ml_basecurrencyconvert(MWArray Returns_in1, MWArray FXSeries, MWArray isFXInBase) {
      // isFXInBase is the third input. When it is false, the MATLAB side computes FX returns
      // itself, including the documented adjustment for the cost of hedging.
      return mcr.EvaluateFunction("ml_basecurrencyconvert", Returns_in1, FXSeries, isFXInBase);
    }

    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <param name="isFXInBase">Input argument #3</param>
    /// <param name="isLocal">Input argument #4</param>
    /// <returns>4-input Objectinterface to the ml_basecurrencyconvert MATLAB function</returns>
    public MWArray ml_basecurrencyconvert(MWArray Returns_in1, MWArray FXSeries, MWArray isFXInBase, MWArray isLocal) {
      // isLocal is the fourth input and selects the direction of conversion between local and base
      // currency. Because inputs are positional, isFXInBase must always be supplied before it.
      return mcr.EvaluateFunction("ml_basecurrencyconvert", Returns_in1, FXSeries, isFXInBase, isLocal);
    }

    /// <summary>
    /// Provides the standard 0-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_basecurrencyconvert(int numArgsOut) {
      return mcr.EvaluateFunction(numArgsOut, "ml_basecurrencyconvert");
    }

    /// <summary>
    /// Provides the standard 1-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_basecurrencyconvert(int numArgsOut, MWArray Returns_in1) {
      return mcr.EvaluateFunction(numArgsOut, "ml_basecurrencyconvert", Returns_in1);
    }

    /// <summary>
    /// Provides the standard 2-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_basecurrencyconvert(int numArgsOut, MWArray Returns_in1, MWArray FXSeries) {
      return mcr.EvaluateFunction(numArgsOut, "ml_basecurrencyconvert", Returns_in1, FXSeries);
    }

    /// <summary>
    /// Provides the standard 3-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <param name="isFXInBase">Input argument #3</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_basecurrencyconvert(int numArgsOut, MWArray Returns_in1, MWArray FXSeries, MWArray isFXInBase) {
      return mcr.EvaluateFunction(numArgsOut, "ml_basecurrencyconvert", Returns_in1, FXSeries, isFXInBase);
    }

    /// <summary>
    /// Provides the standard 4-input Objectinterface to the ml_basecurrencyconvert MATLAB function.
    /// </summary>
    /// <param name="Returns_in1">Input argument #1</param>
    /// <param name="FXSeries">Input argument #2</param>
    /// <param name="isFXInBase">Input argument #3</param>
    /// <param name="isLocal">Input argument #4</param>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of MWArray output arguments</returns>
    public MWArray[] ml_basecurrencyconvert(int numArgsOut, MWArray Returns_in1, MWArray FXSeries, MWArray isFXInBase, MWArray isLocal) {
      // The single declared output is ML_BaseCurrencyConvertArray, shaped like Returns_in1.
      return mcr.EvaluateFunction(numArgsOut, "ml_basecurrencyconvert", Returns_in1, FXSeries, isFXInBase, isLocal);
    }

    /// <summary>
    /// Provides an interface for the ml_basecurrencyconvert function in which the input and output
    /// arguments are specified as an array of MWArrays.
    /// </summary>
    /// <remarks>
    /// This method will allocate and return by reference the output argument
    /// array.<newpara></newpara>
    /// M-Documentation as follows:
    /// <para>
    /// function ML_BaseCurrencyConvertArray = ml_basecurrencyconvert(Returns_in1,FXSeries,isFXInBase,isLocal)<newpara></newpara>
    /// %<newpara></newpara>
    /// % This function will convert local returns to base currency returns,<newpara></newpara>
    /// % which can then be fed into TG_Emporium for its analytical routines.<newpara></newpara>
    /// % <newpara></newpara>
    /// %<newpara></newpara>
    /// % -------------------------------------------------------------<newpara></newpara>
    /// % USAGE:<newpara></newpara>
    /// % ML_BaseCurrencyConvertArray = ml_basecurrencyconvert(DataSeries,FXSeries)                     - If all data is local returns and isFXInBase is false%<newpara></newpara>
    /// % ML_BaseCurrencyConvertArray = ml_basecurrencyconvert(DataSeries,FXSeries,isFXInBase)           - If DataSeries local returns, and isFXInBase is true or false%<newpara></newpara>
    /// % ML_BaseCurrencyConvertArray = ml_basecurrencyconvert(DataSeries,FXSeries,isFXInBase,false)    - If DataSeries in base returns, and isFXInBase is true or false%<newpara></newpara>
    /// %<newpara></newpara>
    /// %<newpara></newpara>
    /// % WHERE:     <newpara></newpara>
    /// %               DataSeries is a PxN matrix, where P is number of periods, <newpara></newpara>
    /// %                    and N is the number of local/base currenty returns<newpara></newpara>
    /// %               FXSeries is a Px1 vector of FX variations. Here, positive <newpara></newpara>
    /// %                    numbers indicate that the local/base currency is getting <newpara></newpara>
    /// %                    stronger compared to the base/local currency (and vice versa)<newpara></newpara>
    /// %<newpara></newpara>
    /// % IF isFXInBase is true, then the FX will already be in base, else <newpara></newpara>
    /// % FX returns will automatically be calculated and adjusted for<newpara></newpara>
    /// % the currency cost of hegding.<newpara></newpara>
    /// %
    /// % iF isLocal is false then the returns will be transformed from local <newpara></newpara>
    /// % to base currency. if isLocal is true then returns will be transformed<newpara></newpara>
    /// % from base to local currency<newpara></newpara>
    /// % EXAMPLE 1:      Returns = ml_basecurrencyconvert(TFC_NonBase_Index.Data,Series(1).Data,false);<newpara></newpara>
    /// % EXAMPLE 2:      Returns = ml_basecurrencyconvert(TFC_GBP.Data,Series(19).Data,false);<newpara></newpara>
    /// % EXAMPLE 3:      LocalReturns = ml_basecurrencyconvert(EUR_Cash_Month_TR,Series(19).Data,true);<newpara></newpara>
    /// 
    /// </para>
    /// <para>
    /// 
    /// Method Signature:  ml_basecurrencyconvert(Returns_in1 as arithmetic double vector [Rows,Columns], FXSeries as arithmetic double vector [Rows,Columns]) as double vector [Rows,Columns]<newpara></newpara>
    /// 
    /// </para>
    /// </remarks> 
    /// <param name="numArgsOut">The number of output arguments to return.</param>
    /// <param name="argsOut">Array of MWArray output arguments.</param>
    /// <param name="argsIn">Array of MWArray input arguments.</param>
    public void ml_basecurrencyconvert(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn) {
      // The Method Signature lists only two inputs, but argsIn may carry all four. When it does,
      // their order must be Returns_in1, FXSeries, isFXInBase, isLocal.
      mcr.EvaluateFunction("ml_basecurrencyconvert", numArgsOut, ref argsOut, argsIn);
    }

    //MATLAB function: ml_bestandworstperiods

    /// <summary>
    /// Provides a single output, 0-input Objectinterface to the ml_bestandworstperiods MATLAB function.
    /// </summary>
    /// <returns>0-input Objectinterface to the ml_bestandworstperiods MATLAB function</returns>
    public MWArray ml_bestandworstperiods() {
      return mcr.EvaluateFunction("ml_bestandworstperiods");
    }

    /// <summary>
    /// Provides a single output, 1-input Objectinterface to the ml_bestandworstperiods MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>1-input Objectinterface to the ml_bestandworstperiods MATLAB function</returns>
    public MWArray ml_bestandworstperiods(MWArray Returns) {
      // These forms return only the first output of ml_bestandworstperiods.
      return mcr.EvaluateFunction("ml_bestandworstperiods", Returns);
    }

    /// <summary>
    /// Provides a single output, 2-input Objectinterface to the ml_bestandworstperiods MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>2-input Objectinterface to the ml_bestandworstperiods MATLAB function</returns>
    public MWArray ml_bestandworstperiods(MWArray Returns, MWArray Weights) {
      // Weights is the second positional input, directly after Returns.
      return mcr.EvaluateFunction("ml_bestandworstperiods", Returns, Weights);
    }

    /// <summary>
    /// Provides a single output, 3-input Objectinterface to the ml_bestandworstperiods MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>3-input Objectinterface to the ml_bestandworstperiods MATLAB function</returns>
    public MWArray ml_bestandworstperiods(MWArray Returns, MWArray Weights, MWArray frequency) {
      // To pass frequency, Weights must be supplied first, because the call is positional.
      return mcr.EvaluateFunction("ml_bestandworstperiods", Returns, Weights, frequency);
    }

    /// <summary>
    /// Provides a single output, 4-input Objectinterface to the ml_bestandworstperiods MATLAB function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <param name="rebalance_frequency">Input argument #4</param>
    /// <returns>4-input Objectinterface to the ml_bestandworstperiods MATLAB function</returns>
    public MWArray ml_bestandworstperiods(MWArray Returns, MWArray Weights, MWArray frequency, MWArray rebalance_frequency) {
      // rebalance_frequency is always the fourth input, so all three earlier inputs must be given
      // to reach it.
      return mcr.EvaluateFunction("ml_bestandworstperiods", Returns, Weights, frequency, rebalance_frequency);
    }

    /// <summary>
    /// This field is static: one runtime per AppDomain, shared by every instance and every thread,
    /// and written only by the static constructor.
    /// </summary>
    private static MWMCR mcr;
    /// <summary>
    /// This flag is per instance and is read only by Dispose(bool). No forwarding method checks it,
    /// so calls made after Dispose still evaluate through mcr.
    /// </summary>
    private bool disposed;
  }
}
