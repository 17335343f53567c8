using System;

namespace MatlabCalculator
{

  public partial class Calculator : IDisposable
  {
    #region Methods

    /// <summary>
    /// Provides a multiple output, 4-input MWArray interface to the ml_thresholdrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_thresholdrisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray t_index, MathWorks.MATLAB.NET.Arrays.MWArray operator0)
    {
      // Every ml_thresholdrisk overload sends the same function name string. If the name is
      // changed here, it must be changed in all of its overloads. Inputs are matched by position,
      // not by name, so swapping returns and frequency would still compile but would feed each
      // value into the wrong slot. There is no 0- to 3-input form and no single-output form for
      // this function, so callers always get an array back. The result has numArgsOut entries.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns, frequency, t_index, operator0);
    }


    /// <summary>
    /// Provides a multiple output, 5-input MWArray interface to the ml_thresholdrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <param name="threshold">Input argument #5</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_thresholdrisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray t_index, MathWorks.MATLAB.NET.Arrays.MWArray operator0, MathWorks.MATLAB.NET.Arrays.MWArray threshold)
    {
      // This call adds threshold as the fifth positional input and leaves type out. A caller who
      // needs type must also supply threshold, because a trailing input cannot be skipped.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns, frequency, t_index, operator0, threshold);
    }


    /// <summary>
    /// Provides a multiple output, 6-input MWArray interface to the ml_thresholdrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="t_index">Input argument #3</param>
    /// <param name="operator0">Input argument #4</param>
    /// <param name="threshold">Input argument #5</param>
    /// <param name="type">Input argument #6</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_thresholdrisk(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray t_index, MathWorks.MATLAB.NET.Arrays.MWArray operator0, MathWorks.MATLAB.NET.Arrays.MWArray threshold, MathWorks.MATLAB.NET.Arrays.MWArray type)
    {
      // This is the widest named form. It passes all six inputs in the fixed order returns,
      // frequency, t_index, operator0, threshold, type.
      return mcr.EvaluateFunction(numArgsOut, "ml_thresholdrisk", returns, frequency, t_index, operator0, threshold, type);
    }


    /// <summary>
    /// Provides an interface with input and output argument arrays to the ml_thresholdrisk M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="argsOut">Array of return arguments</param>
    /// <param name="argsIn">Array of input arguments</param>
    public void ml_thresholdrisk(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // Here the name comes first and the count second, the reverse of the overloads that return
      // an array. The results come back through argsOut rather than as a return value, so callers
      // must read argsOut after the call. Each input is passed by its position in argsIn, so that
      // array must follow the same order as the named overloads.
      mcr.EvaluateFunction("ml_thresholdrisk", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_trailingreturns()
    {
      // The empty array passes zero inputs. It is not a null argument, so the function runs with
      // all of its inputs left out. Only the first output is returned, and any further outputs are
      // not exposed by this overload.
      return mcr.EvaluateFunction("ml_trailingreturns", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_trailingreturns(MathWorks.MATLAB.NET.Arrays.MWArray Returns)
    {
      // Returns is sent as the only positional input, and just the first result comes back.
      return mcr.EvaluateFunction("ml_trailingreturns", Returns);
    }


    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_trailingreturns(MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray Weights)
    {
      // Weights is the second positional input. Supplying Weights always means supplying Returns
      // first.
      return mcr.EvaluateFunction("ml_trailingreturns", Returns, Weights);
    }


    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_trailingreturns(MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // frequency is third in order. To pass frequency, a caller must also supply Returns and
      // Weights.
      return mcr.EvaluateFunction("ml_trailingreturns", Returns, Weights, frequency);
    }


    /// <summary>
    /// Provides a multiple output, 0-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_trailingreturns(int numArgsOut)
    {
      // This form takes zero inputs but returns numArgsOut results. It uses the same empty-array
      // convention as the single-output zero-input form.
      return mcr.EvaluateFunction(numArgsOut, "ml_trailingreturns", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a multiple output, 1-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="Returns">Input argument #1</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_trailingreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns)
    {
      // This multiple-output form is paired with the single-output form that takes Returns. The
      // difference is that this one yields numArgsOut results instead of only the first.
      return mcr.EvaluateFunction(numArgsOut, "ml_trailingreturns", Returns);
    }


    /// <summary>
    /// Provides a multiple output, 2-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_trailingreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray Weights)
    {
      // The inputs stay in the order Returns, then Weights, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_trailingreturns", Returns, Weights);
    }


    /// <summary>
    /// Provides a multiple output, 3-input MWArray interface to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="Returns">Input argument #1</param>
    /// <param name="Weights">Input argument #2</param>
    /// <param name="frequency">Input argument #3</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_trailingreturns(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray Returns, MathWorks.MATLAB.NET.Arrays.MWArray Weights, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // All three inputs are passed in order, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_trailingreturns", Returns, Weights, frequency);
    }


    /// <summary>
    /// Provides an interface with input and output argument arrays to the ml_trailingreturns M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="argsOut">Array of return arguments</param>
    /// <param name="argsIn">Array of input arguments</param>
    public void ml_trailingreturns(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // This is the array form for ml_trailingreturns. Callers pick both the number of inputs and
      // the number of outputs, and read the results from argsOut. The order inside argsIn is
      // positional: Returns, then Weights, then frequency.
      mcr.EvaluateFunction("ml_trailingreturns", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints()
    {
      // This passes zero inputs through an empty array and keeps only the first output.
      return mcr.EvaluateFunction("ml_transformconstraints", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial)
    {
      // wInitial is always the first positional input in every ml_transformconstraints overload.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial);
    }


    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A)
    {
      // A follows wInitial. The later inputs b, Aeq, beq, lb and ub are left out entirely rather
      // than passed as empty.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A);
    }


    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b)
    {
      // b is the third input. This overload is the first one that passes both A and b.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A, b);
    }


    /// <summary>
    /// Provides a single output, 4-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq)
    {
      // Aeq is the fourth input. It can only be passed after A and b have been given.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A, b, Aeq);
    }


    /// <summary>
    /// Provides a single output, 5-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq)
    {
      // beq is the fifth input and follows Aeq in every form.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A, b, Aeq, beq);
    }


    /// <summary>
    /// Provides a single output, 6-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <param name="lb">Input argument #6</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq, MathWorks.MATLAB.NET.Arrays.MWArray lb)
    {
      // lb is the sixth input. With the positional interface, reaching lb means supplying all five
      // inputs before it.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A, b, Aeq, beq, lb);
    }


    /// <summary>
    /// Provides a single output, 7-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <param name="lb">Input argument #6</param>
    /// <param name="ub">Input argument #7</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transformconstraints(MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq, MathWorks.MATLAB.NET.Arrays.MWArray lb, MathWorks.MATLAB.NET.Arrays.MWArray ub)
    {
      // This is the widest single-output form. It passes all seven inputs in order.
      return mcr.EvaluateFunction("ml_transformconstraints", wInitial, A, b, Aeq, beq, lb, ub);
    }


    /// <summary>
    /// Provides a multiple output, 0-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut)
    {
      // This passes zero inputs and returns numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a multiple output, 1-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial)
    {
      // wInitial is sent alone, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial);
    }


    /// <summary>
    /// Provides a multiple output, 2-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A)
    {
      // The inputs are wInitial and A, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A);
    }


    /// <summary>
    /// Provides a multiple output, 3-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b)
    {
      // The inputs are wInitial, A and b.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A, b);
    }


    /// <summary>
    /// Provides a multiple output, 4-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq)
    {
      // Aeq is added as the fourth input.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A, b, Aeq);
    }


    /// <summary>
    /// Provides a multiple output, 5-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq)
    {
      // beq is added as the fifth input.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A, b, Aeq, beq);
    }


    /// <summary>
    /// Provides a multiple output, 6-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <param name="lb">Input argument #6</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq, MathWorks.MATLAB.NET.Arrays.MWArray lb)
    {
      // lb is added as the sixth input.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A, b, Aeq, beq, lb);
    }


    /// <summary>
    /// Provides a multiple output, 7-input MWArray interface to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="wInitial">Input argument #1</param>
    /// <param name="A">Input argument #2</param>
    /// <param name="b">Input argument #3</param>
    /// <param name="Aeq">Input argument #4</param>
    /// <param name="beq">Input argument #5</param>
    /// <param name="lb">Input argument #6</param>
    /// <param name="ub">Input argument #7</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transformconstraints(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray wInitial, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray b, MathWorks.MATLAB.NET.Arrays.MWArray Aeq, MathWorks.MATLAB.NET.Arrays.MWArray beq, MathWorks.MATLAB.NET.Arrays.MWArray lb, MathWorks.MATLAB.NET.Arrays.MWArray ub)
    {
      // All seven inputs are passed in order, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_transformconstraints", wInitial, A, b, Aeq, beq, lb, ub);
    }


    /// <summary>
    /// Provides an interface with input and output argument arrays to the ml_transformconstraints M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="argsOut">Array of return arguments</param>
    /// <param name="argsIn">Array of input arguments</param>
    public void ml_transformconstraints(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // This is the array form for ml_transformconstraints. argsIn is read by position in the
      // order wInitial, A, b, Aeq, beq, lb, ub. To pass lb without Aeq and beq, a caller must
      // still fill slots four and five.
      mcr.EvaluateFunction("ml_transformconstraints", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the ml_transpose M-function.
    /// </summary>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transpose()
    {
      // This calls ml_transpose with no input and keeps only the first output.
      return mcr.EvaluateFunction("ml_transpose", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the ml_transpose M-function.
    /// </summary>
    /// <param name="A">Input argument #1</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_transpose(MathWorks.MATLAB.NET.Arrays.MWArray A)
    {
      // A is the only input that any named ml_transpose overload accepts.
      return mcr.EvaluateFunction("ml_transpose", A);
    }


    /// <summary>
    /// Provides a multiple output, 0-input MWArray interface to the ml_transpose M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transpose(int numArgsOut)
    {
      // This passes zero inputs and returns numArgsOut results.
      return mcr.EvaluateFunction(numArgsOut, "ml_transpose", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a multiple output, 1-input MWArray interface to the ml_transpose M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of output arguments to return</param>
    /// <param name="A">Input argument #1</param>
    /// <returns>Array of length numArgsOut</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray[] ml_transpose(int numArgsOut, MathWorks.MATLAB.NET.Arrays.MWArray A)
    {
      // A is sent as the single input, and numArgsOut results are returned.
      return mcr.EvaluateFunction(numArgsOut, "ml_transpose", A);
    }


    /// <summary>
    /// Provides an interface with input and output argument arrays to the ml_transpose M-function.
    /// </summary>
    /// <param name="numArgsOut">The number of return arguments</param>
    /// <param name="argsOut">Array of return arguments</param>
    /// <param name="argsIn">Array of input arguments</param>
    public void ml_transpose(int numArgsOut, ref MathWorks.MATLAB.NET.Arrays.MWArray[] argsOut, MathWorks.MATLAB.NET.Arrays.MWArray[] argsIn)
    {
      // This is the array form for ml_transpose. It is the only ml_transpose path that can pass
      // more than one input, since the named overloads stop at A.
      mcr.EvaluateFunction("ml_transpose", numArgsOut, ref argsOut, argsIn);
    }


    /// <summary>
    /// Provides a single output, 0-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility()
    {
      // This calls ml_utility with no inputs through an empty array. The named forms of ml_utility
      // only return the first output. No array-returning or argsOut form of ml_utility is shown,
      // so extra outputs cannot be reached from these methods.
      return mcr.EvaluateFunction("ml_utility", new MathWorks.MATLAB.NET.Arrays.MWArray[0]);
    }


    /// <summary>
    /// Provides a single output, 1-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns)
    {
      // returns is the first positional input in every ml_utility overload.
      return mcr.EvaluateFunction("ml_utility", returns);
    }


    /// <summary>
    /// Provides a single output, 2-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency)
    {
      // frequency is second in order.
      return mcr.EvaluateFunction("ml_utility", returns, frequency);
    }


    /// <summary>
    /// Provides a single output, 3-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean)
    {
      // exp_mean is the third input.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean);
    }


    /// <summary>
    /// Provides a single output, 4-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights)
    {
      // weights is the fourth input.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights);
    }


    /// <summary>
    /// Provides a single output, 5-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1)
    {
      // gamma1 is the fifth input. It has to come after weights.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1);
    }


    /// <summary>
    /// Provides a single output, 6-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2)
    {
      // gamma2 is the sixth input and follows gamma1.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2);
    }


    /// <summary>
    /// Provides a single output, 7-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2, MathWorks.MATLAB.NET.Arrays.MWArray theta)
    {
      // theta is the seventh input.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta);
    }


    /// <summary>
    /// Provides a single output, 8-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2, MathWorks.MATLAB.NET.Arrays.MWArray theta, MathWorks.MATLAB.NET.Arrays.MWArray A)
    {
      // A is the eighth input. To pass it, a caller must also supply every input before it, from
      // returns through theta.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A);
    }


    /// <summary>
    /// Provides a single output, 9-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2, MathWorks.MATLAB.NET.Arrays.MWArray theta, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray B)
    {
      // B is the ninth input.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B);
    }


    /// <summary>
    /// Provides a single output, 10-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <param name="lambda1">Input argument #10</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2, MathWorks.MATLAB.NET.Arrays.MWArray theta, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray B, MathWorks.MATLAB.NET.Arrays.MWArray lambda1)
    {
      // lambda1 is the tenth input.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1);
    }


    /// <summary>
    /// Provides a single output, 11-input MWArray interface to the ml_utility M-function.
    /// </summary>
    /// <param name="returns">Input argument #1</param>
    /// <param name="frequency">Input argument #2</param>
    /// <param name="exp_mean">Input argument #3</param>
    /// <param name="weights">Input argument #4</param>
    /// <param name="gamma1">Input argument #5</param>
    /// <param name="gamma2">Input argument #6</param>
    /// <param name="theta">Input argument #7</param>
    /// <param name="A">Input argument #8</param>
    /// <param name="B">Input argument #9</param>
    /// <param name="lambda1">Input argument #10</param>
    /// <param name="lambda2">Input argument #11</param>
    /// <returns>The first output argument</returns>
    public MathWorks.MATLAB.NET.Arrays.MWArray ml_utility(MathWorks.MATLAB.NET.Arrays.MWArray returns, MathWorks.MATLAB.NET.Arrays.MWArray frequency, MathWorks.MATLAB.NET.Arrays.MWArray exp_mean, MathWorks.MATLAB.NET.Arrays.MWArray weights, MathWorks.MATLAB.NET.Arrays.MWArray gamma1, MathWorks.MATLAB.NET.Arrays.MWArray gamma2, MathWorks.MATLAB.NET.Arrays.MWArray theta, MathWorks.MATLAB.NET.Arrays.MWArray A, MathWorks.MATLAB.NET.Arrays.MWArray B, MathWorks.MATLAB.NET.Arrays.MWArray lambda1, MathWorks.MATLAB.NET.Arrays.MWArray lambda2)
    {
      // This is the widest form. It passes all eleven inputs in fixed order, ending with lambda1
      // and then lambda2.
      return mcr.EvaluateFunction("ml_utility", returns, frequency, exp_mean, weights, gamma1, gamma2, theta, A, B, lambda1, lambda2);
    }

    #endregion  // Methods
  }
}
