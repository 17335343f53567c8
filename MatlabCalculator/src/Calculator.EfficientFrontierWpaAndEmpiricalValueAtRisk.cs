using System;                                                              
using MathWorks.MATLAB.NET.Arrays;                                         
using MathWorks.MATLAB.NET.Utility;                                        

namespace MatlabCalculator                                              
{                                                                          
  /// <summary>                                                          
  /// The Calculator class provides a CLS compliant Interface to the MATLAB functions: one     
  /// function per MATLAB function.  Each function has the same name as                  
  /// its MATLAB equivalent.
  /// </summary>                                                         
  ///                                                                    
  /// <remarks> 
  /// @Version 0.0.0.0                                
  /// </remarks>
  public partial class Calculator : IDisposable                                   
  {                                                                        
    #region Methods                                                        

    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons)
    {
      // This single-result form returns only the first output of ml_efficientfrontierwpa. It needs
      // at least these eleven inputs; callers who want fewer inputs, or more than one output, must
      // use the overloads that take numArgsOut.
      return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons, MWArray lb)
    {
      // Same as the eleven-input form with lb added as the twelfth positional input. ub is left
      // out, so the MATLAB function sees twelve inputs and uses its own handling for the missing
      // upper bound.
      return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons, lb);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_efficientfrontierwpa(MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // All thirteen inputs are passed here, and only the first output comes back.
      return mcr.EvaluateFunction("ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons, lb, ub);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut)
    {
      // An empty input array means the MATLAB function runs with no inputs at all, so whatever it
      // does when given no inputs applies here. numArgsOut sets how many outputs are asked for and
      // how long the returned array is.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", new MWArray[]{});
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios)
    {
      // Each of the following overloads adds one trailing input in the fixed order. Inputs that
      // are left out are not sent at all, rather than being sent as empty arrays, so the MATLAB
      // function sees a smaller input count.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean)
    {
      // With two inputs, the MATLAB function receives only NumPortfolios and exp_mean.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk)
    {
      // risk is the third positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation)
    {
      // correlation is the fourth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent)
    {
      // wCurrent is the fifth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1)
    {
      // wBench1 is the sixth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2)
    {
      // wBench2 is the seventh positional input, placed after wBench1.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC)
    {
      // TC is the eighth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType)
    {
      // optimizationType is the ninth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints)
    {
      // constraints is the tenth positional input.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons)
    {
      // nonlincons is the eleventh positional input. This form takes the same inputs as the
      // single-result form above, but it returns numArgsOut outputs.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_efficientfrontierwpa             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons, MWArray lb)
    {
      // lb is the twelfth positional input. ub is left out here.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons, lb);
    }                                                                      
    /// <summary>                                                          
    /// Provides an interface for the ml_efficientfrontierwpa function in which the cell slots   
    /// within the return array are filled with the output arguments of    
    /// ml_efficientfrontierwpa.  That is, cell(1) contains the first output     
    /// argument, cell(2) contains the second output argument, etc.        
    /// </summary>                                                         
    ///                                                                    
    public MWArray[] ml_efficientfrontierwpa(int numArgsOut, MWArray NumPortfolios, MWArray exp_mean, MWArray risk, MWArray correlation, MWArray wCurrent, MWArray wBench1, MWArray wBench2, MWArray TC, MWArray optimizationType, MWArray constraints, MWArray nonlincons, MWArray lb, MWArray ub)
    {
      // The inputs go to the MATLAB function by position, so this order must stay the same as the
      // function's own parameter list: NumPortfolios, exp_mean, risk, correlation, wCurrent,
      // wBench1, wBench2, TC, optimizationType, constraints, nonlincons, lb, ub. Swapping two
      // arguments of the same shape will not raise an error here and would quietly give wrong
      // results.
      return mcr.EvaluateFunction(numArgsOut, "ml_efficientfrontierwpa", NumPortfolios, exp_mean, risk, correlation, wCurrent, wBench1, wBench2, TC, optimizationType, constraints, nonlincons, lb, ub);
    }                                                                      
    /// <summary>                                                          
    /// Provides an interface for the ml_efficientfrontierwpa function in which the cell slots   
    /// within the return array are filled with the output arguments of    
    /// ml_efficientfrontierwpa.  That is, cell(1) contains the first output     
    /// argument, cell(2) contains the second output argument, etc.        
    /// </summary>                                                         
    ///                                                                    
    public void ml_efficientfrontierwpa(int numArgsOut, ref MWArray[] argsOut, MWArray[] argsIn)
    {
      // The caller supplies both arrays, so any number of inputs can be passed in one call;
      // argsOut is passed by reference so the runtime can fill or replace the caller's array with
      // numArgsOut results.
      mcr.EvaluateFunction("ml_efficientfrontierwpa", numArgsOut, ref argsOut, argsIn);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk()
    {
      // Calls ml_empiricalvalueatrisk with no inputs and returns only its first output.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", new MWArray[]{});
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue)
    {
      // The inputs for ml_empiricalvalueatrisk are bound by position in this order: DollarValue,
      // ExpRet, Returns, VaRLevel, Weights, Frequency, util_periodicity. Each overload passes a
      // leading part of that list and nothing more.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet)
    {
      // ExpRet is the second positional input, after DollarValue.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet, MWArray Returns)
    {
      // Returns is the third positional input.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel)
    {
      // VaRLevel is the fourth positional input.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights)
    {
      // Weights is the fifth positional input.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel, Weights);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights, MWArray Frequency)
    {
      // Frequency is the sixth positional input.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel, Weights, Frequency);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray ml_empiricalvalueatrisk(MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights, MWArray Frequency, MWArray util_periodicity)
    {
      // util_periodicity is the seventh and last positional input. The single-result form gives
      // back only the first output.
      return mcr.EvaluateFunction("ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel, Weights, Frequency, util_periodicity);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut)
    {
      // An empty input array means no inputs are passed. The returned array has numArgsOut
      // elements.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", new MWArray[]{});
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue)
    {
      // This multi-result form passes only DollarValue.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", DollarValue);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet)
    {
      // Passes DollarValue and ExpRet, in that order.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", DollarValue, ExpRet);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet, MWArray Returns)
    {
      // Returns is passed third.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel)
    {
      // VaRLevel is passed fourth.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel);
    }                                                                      
    /// <summary>                                                          
    /// Provides the standard function declarations for ml_empiricalvalueatrisk             
    /// </summary>                                                         
    /// <returns>An array of length nargout containing the function        
    /// outputs</returns>                                                  
    ///                                                                    
    public MWArray[] ml_empiricalvalueatrisk(int numArgsOut, MWArray DollarValue, MWArray ExpRet, MWArray Returns, MWArray VaRLevel, MWArray Weights)
    {
      // Weights is passed fifth. This is the longest input list among the numArgsOut forms of
      // ml_empiricalvalueatrisk shown here; for more inputs, use the argsIn overload pattern.
      return mcr.EvaluateFunction(numArgsOut, "ml_empiricalvalueatrisk", DollarValue, ExpRet, Returns, VaRLevel, Weights);
    }                                                                      
    #endregion //Methods                                                   
  }                                                                        
}                                                                          
