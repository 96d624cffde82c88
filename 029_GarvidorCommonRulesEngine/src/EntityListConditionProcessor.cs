namespace Garvidor.Common.RulesEngine
{
    using System;
    using System.Text;

    using Garvidor.Common.BaseEntities;

	/// <summary>Name: Garvidor.Common.RulesEngine.EntityListConditionProcessor
	/// File name: EntityListConditionProcessor.cs
	/// File description: This classs implements <c>RuleProcessors</c> to handle the objects retrieved and 
    /// analog the conditions of the expression called inside.
	/// This class provides an implementation of a specific tags processor for the RulesEngine.<para>SEE ALSO:</para>
    /// <seealso cref="N:Garvidor.Common.RulesEngine"></seealso>
    /// <seealso cref="T:Garvidor.Common.RulesEngine.RuleProcessor"></seealso>
    /// <seealso cref="T:Garvidor.Common.RulesEngine.DocumentRuleParameter"></seealso>
	/// </summary>
    public class EntityListConditionProcessor : RuleProcessor
    {
        #region Processor Constructor
        /// <summary>
        /// The inherited constructor.
        /// </summary>
        /// <param name="ProcessorName">std: The name of the processor to create.</param>
        /// <returns>No value returned.</returns>
        public EntityListConditionProcessor(string ProcessorName) 
            : base(ProcessorName, "EntityList")
        {
        }
        #endregion

        #region Processor Down
        /// <summary>
        /// This method expands the tag, or sets the expansion error.
        /// </summary>
        /// <param name="Evaluator">The Evaluator that is processing the 
        /// tag - This is a refference to the Evaluator that started the processing, so 
        /// any fuctions requiring base handles should access the ROOT Evaluator.</param>
        /// <param name="Output">:&lt;STD&gt; The string builder to which to append the text 
        /// that will replace the tag.</param>
        /// <returns>No value returned.</returns>
        protected override void DoProcess(Evaluator Evaluator, StringBuilder Output)
        {
            // Get the value for the 'Item' attribute of the tag
            string aListItem = this.AttributeValue("Item");

            if (aListItem == "")
            {
                throw new RulesEngineException(string.Concat("No Item tag found associated with EntityList"));
            }

            // Get the tag to use for the item being analysed
            string strItemTag = "$" + this.AttributeValue("ItemTag");

            if (strItemTag == "$")
            {
                strItemTag = "$Item";
            }

            // Get the tag to use for the list
            string strListItemCountTag = "$" + this.AttributeValue("ListTag");

            if (strListItemCountTag == "$")
            {
                strListItemCountTag = "$List";
            }

            // Get the value for the optional 'Subclass' attribute of the tag
            string subclass = this.AttributeValue("Subclass");

            RuleParameter aParam = Evaluator.ContainsParameters(aListItem);

            if (aParam != null)
            {
                if ((aParam.GetType() == typeof(DocumentRuleParameter)) ||
                    (aParam.GetType() == typeof(EntityListParameter)) ||
                    (aParam.GetType() == typeof(EntityParameter)))
                {
                    string outError = "";
                    object listObject = null;

                    if (aParam.GetType() == typeof(DocumentRuleParameter))
                    {
                        listObject = ((DocumentRuleParameter)aParam).GetEntityOrAttribute(aListItem, ref outError);
                    }
                    else if (aParam.GetType() == typeof(EntityListParameter))
                    {
                        listObject = ((EntityListParameter)aParam).GetEntityOrAttribute(aListItem, ref outError);
                    }
                    else if (aParam.GetType() == typeof(EntityParameter))
                    {
                        listObject = ((EntityParameter)aParam).GetEntityOrAttribute(aListItem, ref outError);
                    }

                    if (listObject == null && !string.IsNullOrEmpty(outError))
                    {
                        throw new RulesEngineException(outError);
                    }

                    if (listObject != null)
                    {
                        if (listObject.GetType() != typeof(EntityList))
                        {
                            throw new RulesEngineException("Entity found for EntityList is not an EntityList! " + aListItem);
                        }
                        
                        // if a subclass has been provided then filter for the subclass
                        Type type = null;
                        EntityList entitylistToDisplay = new EntityList(0, ((EntityList)listObject).ValidType, null);

                        foreach (DocumentEntity aEntity in (EntityList)listObject)
                        {
                            if (!string.IsNullOrEmpty(subclass) && type == null)
                            {
                                Type entityType = aEntity.GetType();
                                type = entityType.Assembly.GetType(subclass, false, true);

                                if (type == null)
                                {
                                    throw new RulesEngineException("Could not find subclass type " + subclass + " in assembly " +
                                        entityType.Assembly.FullName);
                                }
                            }

                            if (type == null || type.IsInstanceOfType(aEntity))
                            {
                                entitylistToDisplay.Add(aEntity);
                            }
                        }

                        #region string bookkeeping snippet

                        Results.Clear();
                        string aItemCondition = this.AttributeValue("itemCondition");
                        string aItemResult = this.AttributeValue("itemResult");
                        string aItemVarType = this.AttributeValue("itemVarType");
                        string aExpectedValue = this.AttributeValue("ExpectedValue");

                        if (string.IsNullOrEmpty(aItemVarType))
                        {
                            aItemVarType = "System.Boolean";
                        }

                        if (string.IsNullOrEmpty(aExpectedValue))
                        {
                            aExpectedValue = "true";
                        }

                        if (aItemCondition != null && aItemCondition != "")
                        {
                            bool finalCondition = false;
                            string conditionExpression = string.Empty;

                            foreach (DocumentEntity rule in entitylistToDisplay)
                            {
                                EntityParameter anEntityParameter = new EntityParameter(strItemTag, rule, Guid.Empty);
                                anEntityParameter.EvaluationMode = EntityParameter.EvaluationModeEnum.Expressions;
                                StringEvaluator anItemEvaluator = CloneEvaluator();
                                anItemEvaluator.AddParameter(anEntityParameter);
                                string aEval = aItemCondition;
                                conditionExpression = anItemEvaluator.EvaluateString(aEval.Trim());
                                RPNParser parser = new RPNParser();
                                bool conditionIsTrue = (bool)parser.EvaluateExpression(conditionExpression, Type.GetType(aItemVarType.Trim()), false, null);

                                if (conditionIsTrue)
                                {
                                    if (!string.IsNullOrEmpty(aItemResult))
                                    {                                        
                                        Results.Add(anItemEvaluator.EvaluateString(aItemResult.Trim()));
                                    }
                                }

                                finalCondition |= conditionIsTrue;
                            }

                            Output.Append(string.Format("{0} == {1}", finalCondition ? "true" : "false", aExpectedValue));
                        }
                        #endregion
                    }
                }
            }
            else
            {
                throw new RulesEngineException("No RuleParameter available to handle item type " + aListItem);
            }
        }
        #endregion

        #region Processor Helper Method
        /// <summary>
        /// Clone the parameters and processors for item analysis.
        /// </summary>
        /// <returns>The hard copy of the current Evaluator for performing specific analysis.</returns>
        protected StringEvaluator CloneEvaluator()
        {
            StringEvaluator Evaluator = new StringEvaluator();

            foreach (RuleParameter Param in this.m_lstParameters)
            {
                Evaluator.AddParameter(Param);
            }

            foreach (RuleProcessor Processor in this.Processors)
            {
                Evaluator.AddProcessor((RuleProcessor)System.Activator.CreateInstance(Processor.GetType(), new object[] { Processor.Name }));
            }

            return Evaluator;
        }
        #endregion

    }
}
