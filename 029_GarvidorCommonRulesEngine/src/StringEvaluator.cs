/*
 * Expands a template string by cutting it into blocks and handling each in turn.
 * ReadAndRemoveNextBlock removes the next piece: a nested <$ … $> code block, a $ parameter
 * reference matched to the longest parameter name, a lone $, or plain text up to the next $ or <$.
 * Code blocks go to ProcessCodeBlock, which reads XML-like tags as a processor name plus arguments
 * and runs each matching RuleProcessor. Other blocks pass through the base ExpandParameters and
 * then through output switching, where OUTPUT_ON, OUTPUT_OFF and OUTPUT_END markers push and pop
 * visibility on stackOutputBlock, which persists across blocks and across calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// OutputBlock is the text removed from the input; Parameter is the matched parameter, or null
    /// for plain text, code blocks and an unmatched $.
    /// </summary>
    public class ParseResult 
    {
        public ParseResult()
        {
        }
        
        public string OutputBlock;
        public RuleParameter Parameter = null;
    }

    public class StringEvaluator : Evaluator        
    {
        private int BREAKPOINTCOUNTER = 0;

        /// <summary>
        /// Keep track of nested blocks to output
        /// </summary>
        protected int nestedOutputBlock = 0;
        /// <summary>
        /// Visibility stack whose top decides whether text is written, with output on when it is
        /// empty; OUTPUT_ON pushes the current visibility, OUTPUT_OFF pushes false and OUTPUT_END
        /// pops, and a region left open affects later calls on the same instance.
        /// </summary>
        private Stack stackOutputBlock = new Stack();

        #region Constructor
        public StringEvaluator()
            : base()
        {
        }
        #endregion

        #region methods

        #region Entry Points
        /// <summary>
        /// Expands as string type, then decodes special characters with AxEncoder as the last step,
        /// so blocks and markers are matched on the undecoded text.
        /// </summary>
        public string EvaluateString(string inString)
        {
            return AxEncoder.DecodeSpecialCharacters( ExpandParameters(inString, "System.String"));
        }
        #endregion
        /// <summary>
        /// <$ XYZ $> - XML in brackets - blocks defined as follows
        /// BLAH ... BLAH $PARAMETER1 BLAH BLAH x > 3?$PARAMETER2:$PARAMETER3 BLAH BLAH $
        /// 
        ///             ----- MIXTURE OF static Text and parameters - try to evalute as an expression
        ///             ----- TEXT to copy direct to the output
        ///             ----- pseudo parameter list separated by '?' and ':'
        ///                       conditiontext?TRUE:FALSE
        ///             
        /// </summary>
        protected override string ExpandParameters(string inString, string sVarType)
        {
            StringBuilder sbOut = new StringBuilder();

            #region unwrap the parameter blocks
            try
            {
                // The base PreProcess(string) runs once over the whole input before it is split.
                string sLine = PreProcess(inString);

                bool bOutput = true;
                // Each pass removes at least one character from the front of sLine, so the loop
                // always ends once the input is consumed.
                while (sLine.Length > 0)
                {
                    #region process an inner block

                    try
                    {
                        ParseResult sParseResult = ReadAndRemoveNextBlock(ref sLine);
                        string sBlock = sParseResult.OutputBlock;

                        #region inner block /XML
                        // Code blocks write straight to sbOut and skip output switching, so their
                        // output appears even inside an OUTPUT_OFF region.
                        if ((sBlock.Length > 2) && (sBlock.Substring(0, 2) == "<$"))
                        {
                            try
                            {
                                ProcessCodeBlock(sBlock, sVarType, sbOut);
                            }
                            catch (System.Exception eProcessBlock)
                            {
                                throw new RulesEngineException("Error processing code block", eProcessBlock);
                            }
                        }
                        #endregion
                        #region inner block - normal parameter syntax

                        else
                        {
                            // A matched parameter is substituted through the base overload that
                            // takes the RuleParameter; other text uses the string-typed overload.
                            if (sParseResult.Parameter != null)
                            {
                                BREAKPOINTCOUNTER++;
                                int nDebugLevel = 1;
                                #region substitute parameter
                                try
                                {
                                    sBlock = base.ExpandParameters(sBlock, sParseResult.Parameter);
                                    nDebugLevel++;

                                    // When an ElseOutput parameter expands to exactly the
                                    // OUTPUT_ON marker, the top of the stack becomes true,
                                    // switching the open region on; Pop needs an open region, and
                                    // the marker text then pushes one more level in the loop
                                    // below.
                                    ElseOutput EO = sParseResult.Parameter as ElseOutput;
                                    nDebugLevel++;
                                    if (EO != null)
                                    {
                                        if (sBlock == "<!--[[OUTPUT_ON]]--!>")
                                        {
                                            nDebugLevel++;
                                            this.stackOutputBlock.Pop();

                                            nDebugLevel++;
                                            this.stackOutputBlock.Push(true);

                                            nDebugLevel++;
                                        }
                                    }
                                }
                                catch (System.Exception e)
                                {
                                    throw new RulesEngineException(string.Format("Error in input block [{0}]", inString), e);
                                }
                                #endregion
                            }
                            else
                            {
                                sBlock = base.ExpandParameters(sBlock, "System.String");
                            }

                            //WRITE OUTPUT
                            #region write the output
                            StringBuilder sbTemp = new StringBuilder();

                            // nPos marks where the unprocessed part of the block begins; each
                            // index is the next position of one marker, or -1.
                            int nPos = 0;

                            int nStartOutputOn = sBlock.IndexOf("<!--[[OUTPUT_ON]]--!>"),
                                nStartOutputOff = sBlock.IndexOf("<!--[[OUTPUT_OFF]]--!>"),
                                nEndOutputBlock = sBlock.IndexOf("<!--[[OUTPUT_END]]--!>");

                            //SEARCH FOR THE NEXT TAG STARTING AT THE nLastProcessed
                            while ((nStartOutputOn != -1) || (nStartOutputOff != -1) || (nEndOutputBlock != -1))
                            {
                                try
                                {
                                    int nLastProcessed = nPos;

                                    // Visibility for the text before this marker comes from the
                                    // stack top before the marker is applied.
                                    bOutput = true;

                                    if (this.stackOutputBlock.Count > 0)
                                        bOutput = (bool)this.stackOutputBlock.Peek();

                                    int nCurrTag = -1;
                                    int nBlockEnd = nEndOutputBlock;

                                    //determine the lowest tag out of the tags found in the line
                                    if ((nStartOutputOn != -1) && ((nStartOutputOff == -1) || (nStartOutputOn < nStartOutputOff)))
                                        nCurrTag = nStartOutputOn;
                                    if ((nStartOutputOff != -1) && ((nStartOutputOn == -1) || (nStartOutputOff < nStartOutputOn)))
                                        nCurrTag = nStartOutputOff;

                                    // An ON or OFF marker before any END is applied first; e.g.
                                    // "a", OUTPUT_OFF, "b", OUTPUT_END, "c" writes "a" and pushes
                                    // false, then skips "b" and pops, and the tail writes "c",
                                    // giving "ac".
                                    if ((nCurrTag != -1) && ((nBlockEnd == -1) || (nCurrTag < nBlockEnd)))
                                    {
                                        if (nCurrTag == nStartOutputOn)
                                        {
                                            nPos = nCurrTag + "<!--[[OUTPUT_ON]]--!>".Length;
                                            // OUTPUT_ON inherits the current visibility instead of
                                            // forcing true, so inside an OUTPUT_OFF region it
                                            // stays hidden.
                                            this.stackOutputBlock.Push(bOutput == true ? true : false);
                                        }
                                        else if (nCurrTag == nStartOutputOff)
                                        {
                                            nPos = nCurrTag + "<!--[[OUTPUT_OFF]]--!>".Length;
                                            this.stackOutputBlock.Push(false);
                                        }
                                        nestedOutputBlock++;
                                    }
                                    else if ((nBlockEnd != -1) && ((nCurrTag == -1) || (nBlockEnd < nCurrTag)))
                                    {
                                        // OUTPUT_END pops the innermost region; with no region
                                        // open, Pop throws and the error surfaces wrapped in
                                        // RulesEngineException.
                                        this.stackOutputBlock.Pop();
                                        nestedOutputBlock--;
                                        nPos = nBlockEnd + "<!--[[OUTPUT_END]]--!>".Length;
                                    }

                                    // The text from the previous marker up to this one is written
                                    // only when visible under the state read before this marker.
                                    if (bOutput == true)
                                    {
                                        if ((nBlockEnd != -1) && ((nCurrTag == -1) || (nBlockEnd < nCurrTag)))
                                            sbTemp.Append(sBlock.Substring(nLastProcessed, nBlockEnd - nLastProcessed));
                                        if ((nCurrTag != -1) && ((nBlockEnd == -1) || (nCurrTag < nBlockEnd)))
                                            sbTemp.Append(sBlock.Substring(nLastProcessed, nCurrTag - nLastProcessed));
                                    }

                                    // Searches restart just after the marker handled, so each
                                    // marker is handled once.
                                    nStartOutputOn = sBlock.IndexOf("<!--[[OUTPUT_ON]]--!>", nPos);
                                    nStartOutputOff = sBlock.IndexOf("<!--[[OUTPUT_OFF]]--!>", nPos);
                                    nEndOutputBlock = sBlock.IndexOf("<!--[[OUTPUT_END]]--!>", nPos);
                                }
                                catch (System.Exception e)
                                {
                                    throw new RulesEngineException("Error in ExpandParameters [while((nStartOutputOn != -1) || (nStartOutputOff != -1) || (nEndOutputBlock !=-1))]", e);
                                }
                            }

                            // search from pos to sblock.length
                            try
                            {
                                // The tail after the last marker uses the stack top left by all
                                // markers in this block; an unclosed region carries into later
                                // blocks.
                                bOutput = true;

                                if (this.stackOutputBlock.Count > 0)
                                    bOutput = (bool)this.stackOutputBlock.Peek();

                                if (bOutput == true)
                                    sbTemp.Append(sBlock.Substring(nPos, sBlock.Length - nPos));
                            }
                            catch (System.Exception e)
                            {
                                throw new RulesEngineException("Error 2", e);
                            }

                            sbOut.Append(sbTemp.ToString());
                            #endregion
                        }
                        #endregion
                    }
                    catch (System.Exception e)
                    {
                        throw new RulesEngineException("Error in ExpandParameters - while(sText.Length > 0)", e);
                    }

                    #endregion
                }
            }
            catch (System.Exception e)
            {
                throw new RulesEngineException("Error in ExpandParameters", e);
            }
            #endregion

            return sbOut.ToString();
        }

        /// <summary>
        /// Finds the next &lt;name&gt; at or after nStartFrom and its matching &lt;/name&gt;,
        /// returning the name with the inner text in sElementText and moving nStartFrom past the
        /// closing tag; with no further '&lt;' it returns "" and leaves nStartFrom unchanged, which
        /// ends the caller's loops.
        /// </summary>
        protected string GetNextXMLTagBlock(string sBlockContent, ref string sElementText, ref int nStartFrom)
        {
            int START_INDEX = sBlockContent.IndexOf("<" , nStartFrom, sBlockContent.Length - nStartFrom);
            string sTagName = "";
            //blocks with no child tags
            sElementText = "";
            int nEndBlock = 0;
            //LOOK FOR START TAG
            if (START_INDEX != -1)
            {
                int nTagEndBlock = sBlockContent.IndexOf(">", START_INDEX + 1, sBlockContent.Length - (START_INDEX + 1));

                if (nTagEndBlock < START_INDEX)
                    throw new RulesEngineException("Error parsing xml block, end tag before start tag in " + sBlockContent);

                //strip out the element name NOTICE: DONESN'T STRIP ATTRIBUTES
                sTagName = sBlockContent.Substring(START_INDEX + 1, nTagEndBlock - 1 - START_INDEX);

                const int lTagLengthModify = 2; //1 for /, 1 for >
                string strEndTag = string.Format("</{0}>", sTagName);
                string strOpenTag = string.Format("<{0}>", sTagName); ;

                // Inner text starts after '<', the name and '>', e.g. 0 + 3 + 2 = 5 for
                // "<add>x</add>" found at 0.
                int nElementTextStart = START_INDEX + sTagName.Length + lTagLengthModify;

                // Each further <name> before the next </name> adds a level and each </name>
                // removes one; the element ends at depth zero, so <a><a></a></a> ends at the
                // second </a>.
                int nEnclosedTagDepth = 1;
                int nEnclosedTagPos = START_INDEX + sTagName.Length;
                do //LOOK FORWARD IN THE TEXT - IF THERE INNER OPENING TAGS WE MUST FIND THE INNER/OUTER CLOSING TAGS
                {
                    int nNewOpenTagPos = sBlockContent.IndexOf(strOpenTag, nEnclosedTagPos + 2, sBlockContent.Length - nEnclosedTagPos - 2);
                    int nNewClosingTagPos = sBlockContent.IndexOf(strEndTag, nEnclosedTagPos + 2, sBlockContent.Length - nEnclosedTagPos - 2);

                    // An opening tag without a matching closing tag throws.
                    if (nNewClosingTagPos == -1)
                        throw new Exception("Start of " + strOpenTag + " found without matching end tag");

                    if ((nNewOpenTagPos != -1) && (nNewOpenTagPos < nNewClosingTagPos))
                    {
                        nEnclosedTagDepth++;
                        nEnclosedTagPos = nNewOpenTagPos;
                    }
                    else
                    {
                        nEnclosedTagPos = nNewClosingTagPos;
                        nEnclosedTagDepth--;

                        if (nEnclosedTagDepth == 0)
                            nEndBlock = nNewClosingTagPos;
                    }

                } while (nEnclosedTagDepth > 0);

                sElementText = sBlockContent.Substring(nElementTextStart, nEndBlock - nElementTextStart);
                
                nStartFrom = nEndBlock + strEndTag.Length;
            }
            return sTagName;
        }


        /// <summary>
        /// Strips the "&lt;$" and "$&gt;" delimiters, takes the first tag as the processor name and
        /// its child tags as arguments, e.g.
        /// &lt;$&lt;sum&gt;&lt;a&gt;1&lt;/a&gt;&lt;b&gt;2&lt;/b&gt;&lt;/sum&gt;$&gt; runs the
        /// processor named sum with A = "1" and B = "2".
        /// </summary>
        public void ProcessCodeBlock(string sBlock, string sVarType, StringBuilder output)
        {
            //STRIP OUT THE TAGS
            string sBlockContent = sBlock.Substring(2, sBlock.Length - 4);

            int nStartFrom = 0;
            string sElementText = "";
            string sProcessType = GetNextXMLTagBlock(sBlockContent, ref sElementText, ref nStartFrom);
            if (sProcessType == "")
                throw new RulesEngineException("No XML tag for process type inside process block " + sBlockContent);

            //now we want the arguments in a Hash table we can pass into the processor
            Hashtable argumentList = new Hashtable();

            //HANDLE ARG1=VAL1 ARGN=VALN TYPE 
            string sTagName = "";
            // Reset because argument tags are read from the element text, not from the whole
            // block.
            nStartFrom = 0;
            do
            {
                string sElementValue = "";
                sTagName = GetNextXMLTagBlock(sElementText, ref sElementValue, ref nStartFrom);

                if (sTagName != "")
                {
                    // Hashtable.Add throws on a repeated argument name, and since keys are
                    // upper-cased, <a> and <A> count as the same.
                    argumentList.Add(sTagName.ToUpper(), sElementValue);
                }

            } while (sTagName != "");
            //NOW THE TAGTYPE

            foreach (RuleProcessor rp in m_lstProcessors)
                if (rp.Name.ToUpper() == sProcessType.ToUpper())
                {
                    // Every processor whose name matches case-insensitively runs in list order
                    // with the same argument table; with no match nothing is written.
                    rp.Arguments = argumentList;
                    rp.Processors = this.m_lstProcessors;
                    rp.VariableType = sVarType;
                    // The processor gets this evaluator and its parameter list and appends
                    // straight to the caller's builder.
                    rp.Process(this, m_lstParameters, output);
                }
        }

        #region inherited methods
        public override void PreProcess()
        {            
        }

        /// <summary>
        /// Cuts the next block from the front of sLine, shortening it in place, and returns the
        /// block with any matched parameter.
        /// </summary>
        protected ParseResult ReadAndRemoveNextBlock(ref string sLine)
        {
            AxTrace.TraceMessage(string.Format("Read and Remove Next Block from line [{0}]", sLine));

            ParseResult parseResult = new ParseResult();

            string sReadBlock = sLine;
            int nMaxPos = sLine.Length;

            //IDENTIFIES A PARSING BLOCK
            int nXmlBlockPos = sLine.IndexOf("<$", 0, nMaxPos);
            
            #region Parameter Blocks
            // Only a "<$" at the very start is a code block; one further in is reached after the
            // text before it is cut off.
            if (nXmlBlockPos == 0)
            {
                int nEndOfBlock = -1,
                    nXmlEnclosedTagDepth = 1,
                    nEnclosedTagPos = nXmlBlockPos;

                // Same depth counting as GetNextXMLTagBlock, applied to "<$" and "$>", so "<$ a <$
                // b $> c $>" is read as one block ending at the outer "$>".
                do //LOOK FORWARD IN THE TEXT - IF THERE INNER OPENING TAGS WE MUST FIND THE INNER/OUTER CLOSING TAGS
                {
                    int nNewOpenTagPos = sLine.IndexOf("<$", nEnclosedTagPos + 2, sLine.Length - nEnclosedTagPos - 2);
                    int nNewClosingTagPos = sLine.IndexOf("$>", nEnclosedTagPos + 2, sLine.Length - nEnclosedTagPos - 2);
                    
                    if (nNewClosingTagPos == -1)
                        throw new System.Exception("Start of <$ block found without matching end block $>");                    

                    if ((nNewOpenTagPos != -1) && (nNewOpenTagPos < nNewClosingTagPos))
                    {
                        nXmlEnclosedTagDepth++;
                        nEnclosedTagPos = nNewOpenTagPos;
                    }
                    else
                    {
                        nEnclosedTagPos = nNewClosingTagPos;
                        nXmlEnclosedTagDepth--;

                        if (nXmlEnclosedTagDepth == 0)
                            nEndOfBlock = nNewClosingTagPos;
                    }

                } while (nXmlEnclosedTagDepth > 0);
                
                sReadBlock = sLine.Substring(nXmlBlockPos, nEndOfBlock + "$>".Length - nXmlBlockPos);
                sLine = sLine.Substring(nEndOfBlock + "$>".Length, sLine.Length - nEndOfBlock - "$>".Length); //remove the processed text
            }
            else 
            {
                int nFirstDelim = sLine.IndexOf("$", 0, nMaxPos);

                // A parameter reference starts with $ at position 0.
                if (nFirstDelim == 0)
                {
                    //GIVEN A STRING $SOME string OR $PARAM.6[2]
                    //WHICH PARAM IS LONGEST MATCHING PARAM?
                    //FOREACH PARAM
                    RuleParameter param = null;
                    // Picks the longest parameter name that is a prefix of the line, since IndexOf
                    // limited to the name's length works as StartsWith; with "$P" and "$PARAM"
                    // defined, "$PARAM1" selects "$PARAM".
                    foreach (RuleParameter parameter in m_lstParameters)
                    {
                        if (sLine.Length < parameter.Name.Length)
                            continue;

                        int iIndexPos = sLine.IndexOf(parameter.Name, 0, parameter.Name.Length);
                        if (iIndexPos == -1)
                            continue;

                        if (param == null)
                        {
                            param = parameter;
                        }
                        else if (parameter.Name.Length > param.Name.Length)
                        {
                            param = parameter;
                        }
                    }

                    if (param != null)
                    {
                        parseResult.Parameter = param;
                        // A data parameter takes the $ plus every following character that
                        // Validation.IsAlphaNumeric accepts or that is one of [ ] = _ . and stops
                        // at the first other character.
                        if (param.IsDataParameter)
                        {
                            //Eat the rest of a potential Parameter
                            int nLength = 0;

                            for (int i = 1; i < sLine.Length; i++)
                            {
                                char sChar = sLine[i];

                                bool bLeave = false;

                                switch (sChar)
                                {
                                    case '[': break;
                                    case ']': break;
                                    case'=': break;
                                    case '_':break;
                                    case '.': break;
                                    default:
                                        bLeave = !Validation.IsAlphaNumeric(sChar.ToString());
                                        break;
                                }

                                if (bLeave)
                                    break;

                                nLength = i;
                            }

                            // nLength is the index of the last accepted character, so adding one
                            // gives the block length; if the character after $ is rejected, only
                            // the $ is taken.
                            nLength++;

                            sReadBlock = sLine.Substring(0, nLength);
                            sLine = sLine.Substring(nLength, sLine.Length - nLength);

                        }
                        else // Function call
                        {
                            // A function parameter takes everything up to and including the ')'
                            // that matches the first '(' in the line.
                            int matchingEndBracket = FindMatchingCloseBracket(sLine, sLine.IndexOf('('));

                            if (matchingEndBracket == (-1))
                                throw new System.Exception("Function call to " + param.Name + " with no end bracket in report at " +
                                    sLine.Substring(0, Math.Min(128, sLine.Length)));
                            
                            sReadBlock = sLine.Substring(0, matchingEndBracket);

                            if (matchingEndBracket < sLine.Length)
                                sLine = sLine.Substring(matchingEndBracket, sLine.Length - matchingEndBracket); //remove process text
                            else
                                sLine = string.Empty;

                        }
                    }
                    else
                    {
                        // A $ that matches no parameter is emitted as one character of plain text.
                        sReadBlock = sLine.Substring(0, 1);
                        sLine = sLine.Substring(1, sLine.Length - 1);
                    }

                }
                else
                {
                    // Plain text runs to the nearer of the next $ and the next "<$", or to the end
                    // of the line.
                    if (nFirstDelim != -1 && (nXmlBlockPos == -1 || nFirstDelim < nXmlBlockPos))
                        nMaxPos = nFirstDelim;
                    else if (nXmlBlockPos != -1)
                        nMaxPos = nXmlBlockPos;

                    sReadBlock = sLine.Substring(0, nMaxPos);
                    sLine = sLine.Substring(nMaxPos, sLine.Length - nMaxPos); //remove read text
                }
            }
            #endregion

            parseResult.OutputBlock = sReadBlock;

            return parseResult;
        }
        #endregion

        #region private_helpers

        /// <summary>
        /// Counts nested parentheses from the one at nStartIndex and returns the index just past
        /// its matching ')', e.g. "f(a(b))x" from 1 returns 7, or the line length when ')' is last;
        /// -1 if the line ends first.
        /// </summary>
        private int FindMatchingCloseBracket(string sLine, int nStartIndex)
        {
            int iBracketCounter = 1;
            int iCurrentIndex = nStartIndex + 1; // Skip the leading bracket

            while (iCurrentIndex < sLine.Length)
            {
                if (iBracketCounter <= 0)
                    break;
                
                if (sLine[iCurrentIndex] == '(')
                    iBracketCounter++;
                
                if (sLine[iCurrentIndex] == ')')
                    iBracketCounter--;
                
                iCurrentIndex++;
            }
            
            if (iBracketCounter == 0)
                return iCurrentIndex;
            else
                return -1;
        }
        #endregion
        #endregion
    }
}
