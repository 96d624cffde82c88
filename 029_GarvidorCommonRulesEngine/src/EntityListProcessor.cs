using System;
using System.Text;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// EntityListProcessor takes an entity list and an item template and pushes all
    /// entities in the list into the string one at a time with the entity being
    /// attached to an entity parameter named by the ItemTag, or $Item by default.
    /// 
    /// Also the list itself is associated with the name $List.
    /// </summary>
    public class EntityListProcessor : RuleProcessor
    {
        /// <summary>
        /// Constructor takes the name of the processor tag.
        /// </summary>
        /// <param name="ProcessorName"></param>
        public EntityListProcessor(string ProcessorName) : base(ProcessorName, "EntityList") { }

        /// <summary>
        /// Does the actual processing.
        /// </summary>
        /// <param name="Evaluator"></param>
        /// <param name="Output"></param>
        protected override void DoProcess(Evaluator Evaluator, StringBuilder Output)
        {
            string item = AttributeValue("Item");
            if (item == "")
                throw new RulesEngineException("No Item tag found associated with EntityList");
            string temptag = "$" + AttributeValue("ItemTag");
            if (temptag == "$") temptag = "$Item";
            string listtag = "$" + AttributeValue("ListTag");
            if (listtag == "$") listtag = "$List";

            string filterSubclass = AttributeValue("Subclass");

            RuleParameter parameter = Evaluator.ContainsParameters(item);
            if (parameter != null)
            {
                if (parameter.GetType() == typeof(DocumentRuleParameter)
                     || parameter.GetType() == typeof(EntityListParameter)
                     || parameter.GetType() == typeof(EntityParameter)
                     )
                {
                    string outError = "";
                    object oEntity = null;
                    if (parameter.GetType() == typeof(DocumentRuleParameter))
                        oEntity = (parameter as DocumentRuleParameter).GetEntityOrAttribute(item, ref outError);
                    else if (parameter.GetType() == typeof(EntityListParameter))
                        oEntity = (parameter as EntityListParameter).GetEntityOrAttribute(item, ref outError);
                    else if (parameter.GetType() == typeof(EntityParameter))
                        oEntity = (parameter as EntityParameter).GetEntityOrAttribute(item, ref outError);

                    if (oEntity != null)
                    {
                        if (oEntity.GetType() != typeof(EntityList))
                            throw new RulesEngineException("Entity found for EntityList is not an EntityList! " + item);

                        EntityList aList;
                        Type subclassType = null;

                        //
                        //  get entity list
                        //

                        aList = new EntityList(0, (oEntity as EntityList).ValidType, null);
                        foreach (DocumentEntity ent in (oEntity as EntityList))
                        {
                            if (filterSubclass != null && filterSubclass != "" && subclassType == null)
                            {
                                Type entityType = ent.GetType();
                                subclassType = entityType.Assembly.GetType(filterSubclass, false, true);
                                if (subclassType == null)
                                    throw new RulesEngineException("Could not find subclass type " + filterSubclass + " in assembly " + entityType.Assembly.FullName);
                            }

                            if (subclassType == null || subclassType.IsInstanceOfType(ent))
                            {
                                aList.Add(ent);
                            }
                        }


                        bool doAltItem = false;
                        string templateNormal = AttributeValue("ItemTemplate");
                        string templateAlt = AttributeValue("AltItemTemplate");
                        string templateFooter = AttributeValue("FooterTemplate");
                        string templateHeader = AttributeValue("HeaderTemplate");

                        //
                        //  add header to body
                        //  Note that if list is null header is not added at all !
                        //

                        if( templateHeader != null && templateHeader != "")
                        {
                            //
                            //  This is complex way to create temporary evaluator, as function "Evaluator" 
                            //  clone is not to be found.

                            EntityListParameter listParm = new EntityListParameter(listtag, aList);
                            listParm.EvaluationMode = (parameter as EntityParameter).EvaluationMode;
                            StringEvaluator EvaluateIteration = this.CloneEvaluator();
                            EvaluateIteration.AddParameter(listParm);
                            string Expression = templateHeader;
                            Output.Append(EvaluateIteration.EvaluateString(Expression));    
                        }

                        //
                        //  Add body to output
                        //

                        //
                        //  if templateNormal is nonexistent, ignore this list ...
                        //

                        if (templateNormal != null && templateNormal != "")
                        {
                            foreach (DocumentEntity obj in aList)
                            {
                                EntityParameter itemParm = new EntityParameter(temptag, obj, Guid.Empty);
                                itemParm.EvaluationMode = (parameter as EntityParameter).EvaluationMode;
                                StringEvaluator EvaluateIteration = CloneEvaluator();
                                EvaluateIteration.AddParameter(itemParm);
                                string Expression = templateNormal;
                                if (doAltItem == true && templateAlt != null && templateAlt != "")
                                    Expression = templateAlt;
                                Output.Append(EvaluateIteration.EvaluateString(Expression));
                                doAltItem = !doAltItem;
                            }
                        }

                        //
                        //  add footer to body
                        //

                        if (templateFooter != null && templateFooter != "")
                        {
                            //
                            //  This is complex way to create temporary evaluator, as function "Evaluator" 
                            //  clone is not to be found.

                            EntityListParameter listParm = new EntityListParameter(listtag, aList);
                            listParm.EvaluationMode = (parameter as EntityParameter).EvaluationMode;
                            StringEvaluator EvaluateIteration = this.CloneEvaluator();
                            EvaluateIteration.AddParameter(listParm);
                            string Expression = templateFooter;
                            Output.Append(EvaluateIteration.EvaluateString(Expression)); 
                        }
                    }
                }
            }
            else
                throw new RulesEngineException("No RuleParameter available to handle item type " + item);
        }

        /// <summary>
        /// Creates a new evaluator with the current parameters and fresh instances of the current processors.
        /// </summary>
        /// <returns></returns>
        protected StringEvaluator CloneEvaluator()
        {
            StringEvaluator newEval = new StringEvaluator();

            //
            //  copy parameter list
            //

            foreach (RuleParameter parm in m_lstParameters)
                newEval.AddParameter(parm);

            //
            //  copy processor list
            //

            foreach (RuleProcessor proc in Processors)
                newEval.AddProcessor(Activator.CreateInstance(proc.GetType(), new object[] { proc.Name }) as RuleProcessor);
            return newEval;
        }
    }
}
