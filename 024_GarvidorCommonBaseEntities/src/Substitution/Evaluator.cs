/*
 * Drives the template. EvaluateString scans text for '$' tokens, lets ExpressionParser cut out
 * each block, expands nested tokens in its arguments, and then dispatches on the main token to If,
 * ForEach, TypeOf or a registered parameter. Each result is appended either through the Formatter
 * or as plain text. Search-and-replace preprocessors run before scanning and before resolving, and
 * the exceptions below form a hierarchy rooted at SubstitutionException.
 */
namespace Garvidor.Common.BaseEntities.Substitution
{
  using System;
  using System.Collections;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Summary description for Evaluator.
  /// </summary>
  public class Evaluator
  {
    /// <summary>
    /// Looked up by a block's main token; starts with the common functions, and callers add their
    /// own before evaluating.
    /// </summary>
    protected ParameterCollection m_Parameters;
    /// <summary>
    /// Each entry is stored as "search=replace" text.
    /// </summary>
    protected ArrayList m_Preprocessors;
    protected Formatter m_formatter;

    public Evaluator():this(null)
    {
    }

    public Evaluator(Formatter formatter)
    {
      m_Parameters=new ParameterCollection();
      m_Preprocessors=new ArrayList();
      // A null formatter falls back to a default Formatter.
      m_formatter=formatter!=null ? formatter : new Formatter();

      //Register common parameters
      SubstitutionParameter obj;
      FunctionParameter[] l_CommonArray=CommonFunctionParameters.GetAllFunctions();

      for(int i=0;i<l_CommonArray.Length;i++)
      {
        obj=(SubstitutionParameter)l_CommonArray[i];
        m_Parameters.Add(obj);
      }




    }

    public ParameterCollection Parameters
    {
      get { return m_Parameters; }
    }

    public void EvaluateStream(StreamReader srInput, StreamWriter swOutput)
    {
      // Reads the whole input into memory and formats every result; the writer is flushed but left
      // open.
      string result=EvaluateString(srInput.ReadToEnd(),true);
      swOutput.Write(result);
      swOutput.Flush();
    }

    public void AddPreProcessor(string search, string replace)
    {
      m_Preprocessors.Add(search+"="+replace);
    }

    public string EvaluateString(string inputString, bool formatResult)
    {
      int startPos = 0;
      bool bFoundContext = true;

      string inputCopy=PreProcess(inputString);

      StringBuilder result=new StringBuilder();

      while(bFoundContext)
      {
        int tokenStart = inputCopy.IndexOf('$', startPos); // Check for start of embedded object

        // IndexOf returns -1 once no '$' remains, which leads to the final section.
        if(tokenStart >= startPos)
        {
          result.Append(inputCopy.Substring(startPos, tokenStart-startPos));//Add everything up to the token
          // The parser gets the rest of the input and reports the block it consumed; a token at 7
          // with a 10-character block resumes the search at 17. Arguments are then expanded
          // unformatted, except for ForEach, whose arguments stay raw.
          ParseResult subString=ExpressionParser.ParseBlock(inputCopy.Substring(tokenStart, inputCopy.Length - tokenStart));

          // Reset startPos for next search
          startPos = tokenStart + subString.Block.Length;

          // Recursively evaluate inside part
          if(subString.Arguments.Length>0 && subString.MainToken!="$ForEach")
            subString.Arguments=this.EvaluateString(subString.Arguments,false);


          //Sub expression may be a condition, and need additional processing
          object objRes=EvaluateToken(subString,formatResult);

          // In formatting mode every result, null included, goes to the Formatter; otherwise an
          // attribute gives its value text, and a null leaves nothing appended.
          string stReplacement=null;
          if(formatResult)
            stReplacement=m_formatter.Format(objRes);
          else if(objRes!=null)
          {
            if(objRes is EntityAttribute)
            {
              EntityAttribute attribute=((EntityAttribute)objRes);
              if(attribute.Value!=null)
                stReplacement=attribute.Value.ToString();
              else
                stReplacement=null;
            }
            else
              stReplacement=objRes.ToString();
          }
         


          // Append in original
          result.Append(stReplacement);


        }
        else	// Last section
        {
          // Appends the text after the last token, or the whole input when it holds no '$'.
          int len = inputCopy.Length - startPos;
          if(len >= 0)
          {
            if(inputCopy.Length<len+startPos)
              len=inputCopy.Length-startPos;

            result.Append(inputCopy.Substring(startPos, len));
          }

          bFoundContext=false;
        }
      }


      return result.ToString();
    }

    /// <summary>
    /// Applies the same preprocessing as evaluation, then lets the parameter registered for the
    /// main token resolve the full expression; unknown tokens give null.
    /// </summary>
    public SubstitutionParameter ResolveToParameter(string expression)
    {
      string stProcessedExpression=PreProcess(expression);

      ParseResult subString=ExpressionParser.ParseBlock(stProcessedExpression);
      SubstitutionParameter pr=m_Parameters[subString.MainToken];

      if(pr!=null)
        return pr.ResolveToParameter(stProcessedExpression);
      else
        return null;
    }

    private object EvaluateToken(ParseResult result, bool formatResult)
    {
      // Body and else body are evaluated in the same formatting mode as the caller.
      if(result.MainToken=="$If")
      {
        if(ExpressionParser.EvaluateComparsion(result.Arguments))
          return EvaluateString(result.Body,formatResult);
        else
          return EvaluateString(result.ElseBody,formatResult);
      }
      else if(result.MainToken=="$ForEach")
      {
        ForEachEvaluator evaluator=new ForEachEvaluator(this,result.Arguments,result.Body);
        return evaluator.Evaluate();

      }
      else if(result.MainToken=="$TypeOf")
      {
        TypeOfEvaluator evaluator=new TypeOfEvaluator(this,result.Arguments);
        return evaluator.Evaluate();
      }

      // Functions receive their arguments expanded to text, other parameters receive the whole
      // block so they can walk its dotted path, and an unknown token is returned as its own block
      // text.
      SubstitutionParameter sp=m_Parameters[result.MainToken];
      if(sp!=null)
      {
        if(sp is FunctionParameter)
          return sp.DoSubstitute(result.Arguments);
        else
          return sp.DoSubstitute(result.Block);
      }
      else
        return result.Block;
    }

    /// <summary>
    /// Replacements run in the order they were added, each on the output of the one before.
    /// </summary>
    private string PreProcess(string input)
    {
      string stReturn=input;
      foreach(string stReplacement in this.m_Preprocessors)
      {
        // An entry whose search or replace text contains '=' splits into more than two parts and
        // is ignored.
        string[] stSplit=stReplacement.Split('=');
        if(stSplit.Length==2)
          stReturn=stReturn.Replace(stSplit[0],stSplit[1]);
      }
      return stReturn;
    }
  }

  /// <summary>
  /// General exception in Substitution. Subclasses provide more specific
  /// cases
  /// </summary>
  public class SubstitutionException:System.ApplicationException
  {
    public SubstitutionException(string message):base(message)
    {
    }

    public SubstitutionException(string message, System.Exception innerException):base(message,innerException)
    {
    }

  }

  /// <summary>
  /// Thrown when attempt to access an invalid member of an object
  /// </summary>
  public class InvalidMemberException:SubstitutionException
  {
    public InvalidMemberException(string message):base(message)
    {
    }

    public InvalidMemberException(string message, System.Exception innerException):base(message,innerException)
    {
    }
  }

  /// <summary>
  /// Thrown when attempt to access an invalid association in an object
  /// </summary>
  public class InvalidAssociationException:InvalidMemberException
  {
    /// <summary>
    /// Raised by EntityParameter when a middle segment names no association.
    /// </summary>
    public InvalidAssociationException(string message):base(message)
    {
    }

    public InvalidAssociationException(string message, System.Exception innerException):base(message,innerException)
    {
    }
  }

  /// <summary>
  /// Thrown when a requested attribute is not found.
  /// </summary>
  public class InvalidAtttributeException:InvalidMemberException
  {
    /// <summary>
    /// Raised by EntityParameter when the last segment is neither an attribute nor an association.
    /// </summary>
    public InvalidAtttributeException(string message):base(message)
    {
    }

    public InvalidAtttributeException(string message, System.Exception innerException):base(message,innerException)
    {
    }
  }
}
