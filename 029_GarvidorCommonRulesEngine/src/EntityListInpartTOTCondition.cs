/*
 * Evaluates a boolean condition over a damage estimate and appends "true" or "false" to the rule
 * output. DoProcess resolves two entity lists through the evaluator's parameters: the parts of the
 * normal calculation and the repairs. It filters each to one entity type, sorts the parts against
 * the repairs by guide number and repair method, and reports true when some part passes Validate
 * and has no TotCode. Validate relies on IsAValidPartNumber, which reads the lookup list that
 * SetInvalidPartNumbers fills once per instance, so DoProcess fills that list first. The fields
 * oValidPart and oPart carry the resolved lists into the helpers, which build new lists with the
 * same ValidType.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// A RuleProcessor whose behaviour lives in the DoProcess override. An instance keeps the two
    /// resolved lists and the lookup list in fields between calls. So one instance carries state
    /// from one evaluation to the next, and the lookup list is built at most once per instance.
    /// </summary>
    public class EntityListInpartTOTCondition : RuleProcessor
    {
        #region Private and Protected members
        /// <summary>
        /// Holds what the evaluator returned for the Calculation part path during the current
        /// DoProcess call. GetOriginalParts and the creation of lstValidSpareRepairs read its
        /// ValidType, so both must run after this field is set in the same call. The final block
        /// only runs when that happened, because lstlstValidParts is created only inside the branch
        /// where this field is non-null.
        /// </summary>
        object oValidPart = null;
        /// <summary>
        /// Holds what the evaluator returned for the Repair path. GetAllSpareParts builds its
        /// result with this list's ValidType, so it must be called after the repair lookup in the
        /// same DoProcess call. As with oValidPart, the final block only runs when this field was
        /// set non-null in the current call.
        /// </summary>
        object oPart = null;

        /// <summary>
        /// Lookup list of part-number strings. It is null until SetInvalidPartNumbers first runs
        /// and is then kept for the life of the instance. IsAValidPartNumber returns false for any
        /// trimmed part number found here. The comparison is default string equality, so a match
        /// must be exact and case-sensitive.
        /// </summary>
        List<string> _mInvalidPartNumbers;
        #endregion

        #region ctor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="ProcessorName">Name of the processor as configured in config file</param>
        public EntityListInpartTOTCondition(string ProcessorName) : base(ProcessorName, "EntityList")
        {
        }
        #endregion

        /// <summary>
        /// Writes this processor's result into Output. Nothing is appended unless the itemFunction
        /// attribute, once trimmed, is exactly InpartTOTCondition. In that case exactly one of
        /// "true" or "false" is appended, unless a RulesEngineException or a conversion error is
        /// thrown first, in which case nothing is written.
        /// </summary>
        protected override void DoProcess(Evaluator Evaluator, StringBuilder Output)
        {
            // The rule is selected by the processor's configured itemFunction attribute. A null or
            // empty value ends the call with nothing written to Output. A whitespace-only value
            // passes both checks below but fails the trimmed comparison further down, so it also
            // writes nothing.
            string itemFunction = AttributeValue("itemFunction");
            if (itemFunction == null) return;
            if (itemFunction == "") return;

            // Must run before anything reaches Validate, because IsAValidPartNumber reads
            // _mInvalidPartNumbers. If the list were still null, Contains would throw, the catch
            // block would return false, and Validate would exclude every part that has a non-null
            // part number. Only the first call on an instance fills the list; later calls skip the
            // fill.
            SetInvalidPartNumbers();

            // Both lists stay null when a path resolves to nothing or is handled by a parameter of
            // another type. The comparison block at the end is then skipped, and the appended
            // result is false.
            EntityList lstlstValidParts = null;
            EntityList lstlstRepairedParts = null;
            // This is the value appended at the end. It can only become true inside the check loop
            // over the parts, and it is reset to false just before that loop.
            bool bIsMandatory = false;

            // Only this exact trimmed name triggers the check. The incoming itemFunction value is
            // then overwritten with fixed paths, so the attribute selects the rule but never
            // supplies the path that is evaluated.
            if (itemFunction.Trim() == "InpartTOTCondition")
            {

                // First source: the Part entries under the calculation whose CalculationType is
                // Normal. The same variable is reused for the repair path later, and also for the
                // error messages, so each message names the path that was being resolved at the
                // time.
                itemFunction = "$Document.Root.DamageEstimate.Calculation[CalculationType==Normal].Part";
                // Fully qualified type name, resolved at run time in the assembly of the first
                // returned entity. Only entities that are instances of that type, subtypes
                // included, are kept for the comparison.
                string subClassName = "Garvidor.Enterprise.Entities.ValidPart";
                // Asks the evaluator which parameter can answer this path. A null result is not
                // treated as "no parts": it throws the RulesEngineException in the else branch
                // below, so the rule produces no output at all.
                RuleParameter param = Evaluator.ContainsParameters(itemFunction);
                if (param != null)
                {
                    // The type tests use exact GetType equality. A subclass of any of these three
                    // parameter types is therefore not handled, and no exception is raised for it:
                    // lstlstValidParts stays null and the result becomes false.
                    if (param.GetType() == typeof(DocumentRuleParameter) || param.GetType() == typeof(EntityListParameter) || (param.GetType() == typeof(EntityParameter)))
                    {
                        string Error = "";
                        // The three branches call GetEntityOrAttribute on the concrete parameter
                        // type. The result goes into the field rather than a local so that
                        // GetOriginalParts and the later list construction can read its ValidType.
                        if (param.GetType() == typeof(DocumentRuleParameter))
                            oValidPart = ((DocumentRuleParameter)param).GetEntityOrAttribute(itemFunction, ref Error);
                        else if (param.GetType() == typeof(EntityListParameter))
                            oValidPart = ((EntityListParameter)param).GetEntityOrAttribute(itemFunction, ref Error);
                        else if (param.GetType() == typeof(EntityParameter))
                            oValidPart = ((EntityParameter)param).GetEntityOrAttribute(itemFunction, ref Error);

                        // A null result leaves lstlstValidParts null. That later forces the result
                        // to false instead of throwing, unlike a missing parameter, which throws.
                        if (oValidPart != null)
                        {
                            // The check requires the exact EntityList type. Any other object found
                            // at the path aborts the rule with an exception naming the path,
                            // whether it is a single entity, an attribute value or a subclass of
                            // EntityList.
                            if (oValidPart.GetType() != typeof(Garvidor.Common.BaseEntities.EntityList))
                                throw new RulesEngineException("Entity found for EntityList is not an EntityList! " + itemFunction);

                            // Resolved lazily from the first element, so the type is looked up in
                            // whichever assembly defines the returned entities. An empty source
                            // list never resolves it and simply yields an empty filtered list,
                            // which later gives the result false.
                            Type subClassType = null;
                            // The filtered list is created with the same ValidType as the source
                            // list, so both lists describe the same element type. The filtered
                            // list starts empty and grows only through the Add below.
                            lstlstValidParts = new EntityList(0, (oValidPart as Garvidor.Common.BaseEntities.EntityList).ValidType, null);

                            foreach (DocumentEntity vPart in oValidPart as Garvidor.Common.BaseEntities.EntityList)
                            {
                                // The lookup runs once per call. After the first element,
                                // subClassType is non-null and this block is skipped for every
                                // later element.
                                if (subClassName != null && subClassType == null)
                                {
                                    System.Type entityType = vPart.GetType();
                                    // GetType is called with throwOnError false and ignoreCase
                                    // true. The name therefore matches regardless of letter case,
                                    // and a missing type returns null instead of throwing from
                                    // reflection.
                                    subClassType = entityType.Assembly.GetType(subClassName, false, true);
                                    // A null type here means the named class is not in the same
                                    // assembly as the returned entities. The rule then aborts with
                                    // the assembly's full name in the message, rather than
                                    // silently keeping or dropping every element.
                                    if (subClassType == null)
                                        throw new RulesEngineException("Could not find subclass type " + subClassName + " in assembly " + entityType.Assembly.FullName);
                                }

                                // Since subClassName is set, subClassType is non-null at this
                                // point, so the IsInstanceOfType test alone decides. Elements that
                                // are not instances of ValidPart or a subtype are dropped.
                                // Example: a source list of three entities, one of another entity
                                // class, yields a filtered list of two.
                                if (subClassType == null || subClassType.IsInstanceOfType(vPart))
                                {
                                    // Elements keep their source order, and the entity objects
                                    // themselves are added. So later changes, such as
                                    // GetOriginalParts filling in PartNumber, act on the same
                                    // entities the document holds.
                                    lstlstValidParts.Add(vPart);
                                }
                            }

                            // Clears the base class's Results collection once the parts list is
                            // built. This runs only on the non-null path, so a null lookup leaves
                            // Results untouched.
                            Results.Clear();
                        }
                    }
                }
                else
                {
                    // A path that no parameter handles is treated as a configuration error. It
                    // aborts the rule with this exception instead of producing false.
                    throw new RulesEngineException("No RuleParameter available to handle item type " + itemFunction);
                }


                // Second source: the Repair entries of the damage estimate. The same resolve,
                // type-check and filter steps follow as for the parts, with oPart and
                // lstlstRepairedParts as targets.
                itemFunction = "$Document.Root.DamageEstimate.Repair";
                // Repair entries are kept only if they are instances of this type, looked up in
                // the assembly of the first returned entity.
                subClassName = "Garvidor.Enterprise.Entities.Repair";
                // Reuses param for the second path. If no parameter handles it, the exception
                // below is thrown even though the parts were already resolved, so nothing is
                // written to Output.
                param = Evaluator.ContainsParameters(itemFunction);
                if (param != null)
                {
                    // The same exact-type dispatch as for the parts. Any other parameter type
                    // leaves lstlstRepairedParts null and makes the result false.
                    if (param.GetType() == typeof(DocumentRuleParameter) || param.GetType() == typeof(EntityListParameter) || (param.GetType() == typeof(EntityParameter)))
                    {
                        string Error = "";
                        // The repair list is stored in oPart because GetAllSpareParts builds its
                        // result with that list's ValidType.
                        if (param.GetType() == typeof(DocumentRuleParameter))
                            oPart = ((DocumentRuleParameter)param).GetEntityOrAttribute(itemFunction, ref Error);
                        else if (param.GetType() == typeof(EntityListParameter))
                            oPart = ((EntityListParameter)param).GetEntityOrAttribute(itemFunction, ref Error);
                        else if (param.GetType() == typeof(EntityParameter))
                            oPart = ((EntityParameter)param).GetEntityOrAttribute(itemFunction, ref Error);

                        // A null lookup here also leaves the result false without an exception.
                        if (oPart != null)
                        {
                            // Only an exact EntityList passes. Any other object found at the
                            // Repair path aborts the rule, naming the path in the message.
                            if (oPart.GetType() != typeof(Garvidor.Common.BaseEntities.EntityList))
                                throw new RulesEngineException("Entity found for EntityList is not an EntityList! " + itemFunction);

                            // Declared anew for this block, so the Repair type is resolved
                            // independently of the ValidPart lookup above, again from the first
                            // element of this list.
                            Type subClassType = null;
                            // The repair list is typed like the list it filters. Only the filtered
                            // repairs are seen by the sorting loop, GetAllSpareParts and
                            // ExistSpare.
                            lstlstRepairedParts = new EntityList(0, (oPart as Garvidor.Common.BaseEntities.EntityList).ValidType, null);

                            foreach (DocumentEntity Entity in oPart as Garvidor.Common.BaseEntities.EntityList)
                            {
                                if (subClassName != null && subClassType == null)
                                {
                                    System.Type entityType = Entity.GetType();
                                    // With ignoreCase true, a type whose name differs only in
                                    // letter case would also be found. A null result throws right
                                    // after, naming the assembly that was searched.
                                    subClassType = entityType.Assembly.GetType(subClassName, false, true);
                                    if (subClassType == null)
                                        throw new RulesEngineException("Could not find subclass type " + subClassName + " in assembly " + entityType.Assembly.FullName);
                                }

                                if (subClassType == null || subClassType.IsInstanceOfType(Entity))
                                {
                                    // Repairs that are not of the Repair type are left out. So the
                                    // GuideNumber and RepairMethod reads in the sorting loop only
                                    // ever see filtered entries.
                                    lstlstRepairedParts.Add(Entity);
                                }
                            }

                            // A second clear of Results, matching the one after the parts list.
                            // Both happen before any output is appended.
                            Results.Clear();
                        }
                    }
                }
                else
                {
                    // Same configuration error as for the parts path. Reaching it means the parts
                    // were resolved but no result is produced.
                    throw new RulesEngineException("No RuleParameter available to handle item type " + itemFunction);
                }

                // The comparison runs only when both lookups returned lists. Otherwise
                // bIsMandatory keeps its initial false.
                if ((lstlstValidParts != null) && (lstlstRepairedParts != null))
                {
                    // An empty parts or repairs list gives false, including one emptied by the
                    // type filter. Example: three parts but no repairs skips the comparison, so no
                    // part is checked at all and "false" is appended.
                    if (lstlstValidParts.Count > 0 && lstlstRepairedParts.Count > 0)
                    {
                        // GetOriginalParts returns a new list holding the same entities. Before
                        // that, it writes an empty string into any null PartNumber on the entities
                        // themselves. Validate later calls ToString on PartNumber for these
                        // entities and for every entry it compares against.
                        EntityList lstOriginalRepairs = GetOriginalParts(lstlstValidParts);
                        // Collects each part that has no repair with a matching guide number. It
                        // also collects a part whose first matching repair uses a method other
                        // than 1, 24 or 2, provided no repair with the same guide number uses one
                        // of those methods. Validate compares each part against this list, not
                        // against the repairs.
                        EntityList lstValidSpareRepairs = new EntityList(0, (oValidPart as Garvidor.Common.BaseEntities.EntityList).ValidType, null);
                        // The subset of filtered repairs whose RepairMethod is 1, 24 or 2.
                        // ExistSpare searches it by guide number for each repair that matches a
                        // part.
                        EntityList lstRepairsAllSpareParts = GetAllSpareParts(lstlstRepairedParts);

                        // Sorting pass: each part is either added to lstValidSpareRepairs or left
                        // out. Only the first repair with a matching trimmed GuideNumber is
                        // considered, because of the break below.
                        foreach (DocumentEntity vPart in lstOriginalRepairs)
                        {
                            // Stays false only when no repair shares this part's guide number.
                            // Such parts are added after the inner loop.
                            bool exist = false;

                            foreach (DocumentEntity repair in lstlstRepairedParts)
                            {
                                // Guide numbers are compared as trimmed strings, so " 10" and "10"
                                // match. Both GuideNumber values must be non-null, since ToString
                                // is called on each.
                                if (repair.Attributes["GuideNumber"].Value.ToString().Trim() == vPart.Attributes["GuideNumber"].Value.ToString().Trim())
                                {

                                    // Convert.ToInt16 maps a null RepairMethod to 0, which is none
                                    // of 1, 24 or 2. When this test holds, the repair itself is
                                    // not in lstRepairsAllSpareParts, so ExistSpare asks whether
                                    // another repair with the same guide number uses one of those
                                    // methods. Example: a part with guide 20 and repairs R2 (guide
                                    // 20, method 5) and R3 (guide 20, method 2): ExistSpare finds
                                    // R3, so the part is not added.
                                    if ((Convert.ToInt16(repair.Attributes["RepairMethod"].Value) != 1) && (Convert.ToInt16(repair.Attributes["RepairMethod"].Value) != 24) && (Convert.ToInt16(repair.Attributes["RepairMethod"].Value) != 2) && (!ExistSpare(repair, lstRepairsAllSpareParts)))
                                    {
                                        // The part goes into the list that Validate compares
                                        // against. Setting exist prevents it from being added a
                                        // second time after the loop.
                                        lstValidSpareRepairs.Add(vPart);
                                        exist = true;
                                    }
                                    else
                                        exist = true;

                                    // Stops at the first repair with the same guide number; later
                                    // repairs sharing it are not tested here, though ExistSpare
                                    // still sees them through the spare list. In both branches
                                    // exist is true, so a part whose matching repair has method 1,
                                    // 24 or 2 never enters lstValidSpareRepairs.
                                    break;
                                }
                            }

                            // Parts with no repair of the same guide number are added
                            // unconditionally. Example: a part with guide 30, when repairs exist
                            // only for guides 10 and 20, is added.
                            if (!exist)
                                lstValidSpareRepairs.Add(vPart);
                        }

                        // Reset before the check loop. The value is read only inside that loop and
                        // at the append.
                        bIsMandatory = false;
                        // Check pass over all parts in order. The first part that passes Validate
                        // and has an empty TotCode ends the loop with true.
                        foreach (DocumentEntity vPart in lstOriginalRepairs)
                        {
                            // Validate returns false for every part that is itself in
                            // lstValidSpareRepairs, because its final loop matches that part
                            // against its own part number. So only parts left out in the sorting
                            // pass, whose part numbers match none of the collected ones, can pass.
                            if (Validate(vPart, lstValidSpareRepairs))
                            {
                                // A null TotCode counts as missing. Otherwise its string form is
                                // tested: an empty string also counts as missing, while any other
                                // text, even a single space, does not.
                                if (vPart.Attributes["TotCode"].Value == null)
                                { bIsMandatory = true; }
                                else
                                {
                                    bIsMandatory = string.IsNullOrEmpty(vPart.Attributes["TotCode"].Value.ToString());
                                }
                            }
                            // When Validate fails, bIsMandatory keeps its previous value. That
                            // value is false, because any true value would already have ended the
                            // loop.
                            if (bIsMandatory)
                            {
                                break;
                            }
                        }
                    }
                }


                // The only write to Output, and it is exactly "true" or "false". Example: parts A
                // (guide 10, part P1, no TotCode) and B (guide 20, part P2); repairs R1 (guide 10,
                // method 1) and R2 (guide 20, method 5). A is left out and B is collected.
                // Validate(A) finds no P1 among the collected parts, so if nothing else excludes
                // A, the output is "true".
                Output.Append(string.Format("{0}", bIsMandatory ? "true" : "false"));
            }
        }

        // Needed for query copy
        protected StringEvaluator CloneEvaluator()
        {
            // Builds a new StringEvaluator holding this processor's parameters plus a freshly
            // created instance of each child processor. State kept in fields of the existing
            // processors, such as a filled lookup list, is not passed on by this method.
            StringEvaluator clonedEvaluator = new StringEvaluator();
            // m_lstParameters and Processors are base class members. Each parameter object in
            // m_lstParameters is passed to the new evaluator's AddParameter before any processor
            // is added.
            foreach (RuleParameter param in m_lstParameters)
                clonedEvaluator.AddParameter(param);
            // Each processor is re-created from its type, passing only its Name. So every
            // processor type must have a public constructor taking one string, as this class does.
            // Activator.CreateInstance throws MissingMethodException when no such constructor
            // exists.
            foreach (RuleProcessor proc in this.Processors)
                clonedEvaluator.AddProcessor(Activator.CreateInstance(proc.GetType(), proc.Name) as RuleProcessor);
            return clonedEvaluator;
        }

        /// <summary>
        /// Copies the parts into a new list typed like oValidPart, so oValidPart must already be
        /// set in this call. As a side effect it writes an empty string into each null PartNumber
        /// on the source entities. Those entities are the document's own, so the change remains
        /// after the rule has run.
        /// </summary>
        private EntityList GetOriginalParts(EntityList originalParts)
        {
            EntityList tmplstOrigPart = new EntityList(0, (oValidPart as Garvidor.Common.BaseEntities.EntityList).ValidType, null);

            foreach (DocumentEntity doc in originalParts)
            {
                // After this, Validate can call ToString on PartNumber in its final loop. That
                // loop reads this list and lstValidSpareRepairs, whose entries all come from here.
                if (doc.Attributes["PartNumber"].Value == null)
                {
                    doc.Attributes["PartNumber"].Value = "";
                }
                // Every part is added, in source order, whether or not its PartNumber was changed.
                // The returned list therefore has the same count as the filtered parts list.
                tmplstOrigPart.Add(doc);
            }
            return tmplstOrigPart;
        }

        /// <summary>
        /// Selects the repairs whose RepairMethod converts to 1, 24 or 2, using oPart's ValidType
        /// for the new list; so it must run after the repair lookup in the same DoProcess call. A
        /// null RepairMethod converts to 0 and is left out. A value that cannot be converted to a
        /// short throws and ends the rule.
        /// </summary>
        private EntityList GetAllSpareParts(EntityList lstRepairs)
        {
            EntityList tmplstSparePart = new EntityList(0, (oPart as Garvidor.Common.BaseEntities.EntityList).ValidType, null);

            foreach (DocumentEntity doc in lstRepairs)
            {
                // These three method codes are the same set the sorting loop in DoProcess tests.
                // So a repair that passes that loop's "none of the three" test is never in this
                // list itself.
                if (((Convert.ToInt16(doc.Attributes["RepairMethod"].Value) == 1) || (Convert.ToInt16(doc.Attributes["RepairMethod"].Value) == 24)) || (Convert.ToInt16(doc.Attributes["RepairMethod"].Value) == 2))
                {
                    tmplstSparePart.Add(doc);
                }
            }
            // Order follows the repair list. An empty result makes every ExistSpare call return
            // false, so every part with a matching repair of another method is collected.
            return tmplstSparePart;
        }

        /// <summary>
        /// Returns true as soon as any entry of compareList has a GuideNumber equal to the
        /// repair's, compared with object.Equals on the raw values. Unlike the trimmed string match
        /// in DoProcess, this needs the same type and exact value. " 10" and "10" differ here, as
        /// do the string "10" and the integer 10, while two null values count as equal.
        /// </summary>
        private bool ExistSpare(DocumentEntity repair, EntityList compareList)
        {
            foreach (DocumentEntity vPart in compareList)
            {
                if (object.Equals(repair.Attributes["GuideNumber"].Value, vPart.Attributes["GuideNumber"].Value))
                    return true;
            }
            // An empty compareList, or no equal guide number, gives false. DoProcess then adds the
            // part to lstValidSpareRepairs.
            return false;
        }

        /// <summary>
        /// Decides whether a part is checked for a TotCode. It returns false at the first rule that
        /// excludes the part, in this order: IsInpart set, RepairMethod 48, part number found in
        /// the lookup list, ReferenceSequence equal to 1, or a part number equal to one in
        /// compareList. Only a part that passes all five returns true.
        /// </summary>
        private bool Validate(DocumentEntity vPart, EntityList compareList)
        {
            bool isInpart;
            // A null IsInpart counts as false. A non-null value is unboxed to bool, so it must
            // hold a bool or the cast throws InvalidCastException.
            if (vPart.Attributes["IsInpart"].Value == null)
                isInpart = false;
            else
                isInpart = (bool)vPart.Attributes["IsInpart"].Value;

            // Parts with IsInpart set are excluded before any other attribute is read.
            if (isInpart) return false;

            bool res;
            // A null RepairMethod is allowed here and is not treated as 48. A non-null value goes
            // through Convert.ToInt16, so both the string "48" and the integer 48 exclude the
            // part.
            if (vPart.Attributes["RepairMethod"].Value == null)
                res = false;
            else
                res = Convert.ToInt16(vPart.Attributes["RepairMethod"].Value) == 48;

            if (res) return false;

            // bIsValidPartNumber holds the negation of IsAValidPartNumber. It is true when the
            // trimmed part number is in the lookup list, and that case excludes the part. A null
            // part number sets it false and lets the part continue.
            bool bIsValidPartNumber;
            if (vPart.Attributes["PartNumber"].Value == null)
                bIsValidPartNumber = false;
            else
                bIsValidPartNumber = !IsAValidPartNumber(vPart.Attributes["PartNumber"].Value.ToString());

            // A listed part number ends the check here, so the remaining attributes of that part
            // are never read.
            if (bIsValidPartNumber) return false;

            bool isMainPart;
            // A null ReferenceSequence counts as a main part. Only a value converting to exactly 1
            // excludes the part. Example: 0, 2 or null keep the part, while 1 or "1" drops it.
            if (vPart.Attributes["ReferenceSequence"].Value == null)
            {
                isMainPart = true;
            }
            else if (Convert.ToInt16(vPart.Attributes["ReferenceSequence"].Value) != 1)
            {
                isMainPart = true;
            }
            else
                isMainPart = false;

            // Only parts that passed the four attribute checks reach the comparison with
            // compareList.
            if (!isMainPart) return false;

            // Compares trimmed part numbers with every entry of compareList, and any match
            // excludes the part. DoProcess passes lstValidSpareRepairs, built from these same
            // entities, so a part in that list always matches itself. Both values must be non-null
            // for ToString; since GetOriginalParts wrote empty strings in place of null, two parts
            // with empty part numbers match each other.
            foreach (DocumentEntity repair in compareList)
            {
                if (vPart.Attributes["PartNumber"].Value.ToString().Trim() == repair.Attributes["PartNumber"].Value.ToString().Trim())
                    return false;
            }
            // True only when nothing excluded the part. DoProcess then reads its TotCode.
            return true;
        }

        // chequear nr de parte inválido.
        private void SetInvalidPartNumbers()
        {
            // The list is filled on the first call for this instance and then reused. Every later
            // DoProcess call on the same instance skips this block.
            if (_mInvalidPartNumbers == null)
            {
                // The list is created empty and filled by 1,148 Add calls in the order below.
                // Order does not matter to IsAValidPartNumber, which only asks whether an entry is
                // present. List.Contains scans the entries one after another until it finds a
                // match.
                _mInvalidPartNumbers = new List<string>();
                // Entries are compared with ordinal, case-sensitive string equality, and only the
                // part number is trimmed. So each entry must match a part number character for
                // character, including inner spaces and punctuation.
                _mInvalidPartNumbers.Add("SN");
                // The leading apostrophe is part of this entry. Trim on the part number removes
                // only white space, so a part number without the apostrophe does not match it.
                _mInvalidPartNumbers.Add("'DES-/MONTAR");
                _mInvalidPartNumbers.Add("VERIFICAR");
                _mInvalidPartNumbers.Add("ALINEAR");
                // Entries with one word and entries with several words are separate strings. A
                // part number equal to just one word of this entry matches only if that word is
                // also listed on its own, as the entry above is.
                _mInvalidPartNumbers.Add("SIN ALINEAR");
                _mInvalidPartNumbers.Add("CON ALINACION TRA.");
                _mInvalidPartNumbers.Add("CON ALINACION DEL.");
                _mInvalidPartNumbers.Add("CON ALINEACION TRA.");
                _mInvalidPartNumbers.Add("CON ALINEACION DEL.");
                _mInvalidPartNumbers.Add("SUSTIT.");
                _mInvalidPartNumbers.Add("SUSTITUIR");
                _mInvalidPartNumbers.Add("SIST.MEDIC.CARROCE");
                _mInvalidPartNumbers.Add("SIST.MEDIC.MANUAL");
                _mInvalidPartNumbers.Add("REPARAR");
                _mInvalidPartNumbers.Add("VER DESPIECE");
                _mInvalidPartNumbers.Add("SIN NUMERO");
                _mInvalidPartNumbers.Add("VER PIEZAS INDIV.");
                // These short entries are whole strings. A part number that only starts with one
                // of them and has more characters after it is not matched by Contains.
                _mInvalidPartNumbers.Add("ZP");
                _mInvalidPartNumbers.Add("ZP1");
                _mInvalidPartNumbers.Add("ZP2");
                _mInvalidPartNumbers.Add("ZP3");
                _mInvalidPartNumbers.Add("ZP4");
                _mInvalidPartNumbers.Add("ZP5");
                _mInvalidPartNumbers.Add("ZP6");
                _mInvalidPartNumbers.Add("ZP7");
                _mInvalidPartNumbers.Add("ZP8");
                _mInvalidPartNumbers.Add("ZP9");
                _mInvalidPartNumbers.Add("NO COMERCIAL");
                _mInvalidPartNumbers.Add("ACCIONADO");
                // Some strings are added more than once, and this one appears again further down.
                // Contains gives the same answer either way; the repeats only add steps to the
                // scan.
                _mInvalidPartNumbers.Add("KN");
                _mInvalidPartNumbers.Add("NEW PART");
                _mInvalidPartNumbers.Add("NPN");
                _mInvalidPartNumbers.Add("POR ENCARGO");
                _mInvalidPartNumbers.Add("PRECIO COMPLETO");
                _mInvalidPartNumbers.Add("VER LEIT");
                _mInvalidPartNumbers.Add("VER-E");
                _mInvalidPartNumbers.Add("VERIF.SIN BANCO");
                _mInvalidPartNumbers.Add("(DESMONTADO)");
                _mInvalidPartNumbers.Add("(EN REPAR.ABS)");
                _mInvalidPartNumbers.Add("(FHS ABGEBAUT)");
                _mInvalidPartNumbers.Add("(TRABAJO ADICION.)");
                _mInvalidPartNumbers.Add("ABDECKEN");
                _mInvalidPartNumbers.Add("ABGASANLAGE");
                _mInvalidPartNumbers.Add("ABGEBAUT");
                _mInvalidPartNumbers.Add("ABLASSEN/AUFFUELL");
                _mInvalidPartNumbers.Add("ABSAUGEN/BEFUELLEN");
                _mInvalidPartNumbers.Add("ABSCHLUSSBLECH");
                _mInvalidPartNumbers.Add("ACABADO");
                // A repeat of an entry added a few entries earlier. The result of a lookup does
                // not change.
                _mInvalidPartNumbers.Add("ACCIONADO");
                _mInvalidPartNumbers.Add("ACHSANTRIEB H L");
                _mInvalidPartNumbers.Add("ACHSANTRIEB H R");
                _mInvalidPartNumbers.Add("ACHSANTRIEB V");
                _mInvalidPartNumbers.Add("ACHSE AUSGEBAUT");
                _mInvalidPartNumbers.Add("ACHSEN AUSGEBAUT");
                _mInvalidPartNumbers.Add("ACHSH AUSGEB");
                _mInvalidPartNumbers.Add("ACHSSCHENKEL L");
                _mInvalidPartNumbers.Add("ACHSSCHENKEL R");
                _mInvalidPartNumbers.Add("ACHSVERMESSUNG");
                _mInvalidPartNumbers.Add("ACONDIC.(VAS 5200)");
                _mInvalidPartNumbers.Add("ACONDICIONAR");
                _mInvalidPartNumbers.Add("ACORTAR");
                _mInvalidPartNumbers.Add("ACTIVAR");
                _mInvalidPartNumbers.Add("AGGR AUSGEB");
                _mInvalidPartNumbers.Add("AGGREGATE V");
                _mInvalidPartNumbers.Add("AIRE ACOND.");
                _mInvalidPartNumbers.Add("AJUST.CONVERG.DEL.");
                _mInvalidPartNumbers.Add("AJUSTAR");
                _mInvalidPartNumbers.Add("AJUSTAR CAIDA DEL.");
                _mInvalidPartNumbers.Add("AJUSTAR CAIDA TRA.");
                _mInvalidPartNumbers.Add("AJUSTAR CONVERG.TR");
                _mInvalidPartNumbers.Add("AJUSTAR Y VERIF.");
                _mInvalidPartNumbers.Add("AJUSTAR ZONA DEL.");
                _mInvalidPartNumbers.Add("AJUSTAR ZONA TRA.");
                _mInvalidPartNumbers.Add("AJUSTE ARRASTRE DL");
                _mInvalidPartNumbers.Add("ALINEAC.DEL.:AJUST");
                _mInvalidPartNumbers.Add("ALINEAR");
                _mInvalidPartNumbers.Add("ALINEAR (C/VOLQU.)");
                _mInvalidPartNumbers.Add("ALINEAR ANTES REP.");
                _mInvalidPartNumbers.Add("ALINEAR CAIDA DEL.");
                _mInvalidPartNumbers.Add("ALINEAR TRAS REP.");
                _mInvalidPartNumbers.Add("ALINEAR(DESMONT)");
                _mInvalidPartNumbers.Add("AMBOS EJES TRA.");
                _mInvalidPartNumbers.Add("AN HINTERFEDER L");
                _mInvalidPartNumbers.Add("AN HINTERFEDER R");
                _mInvalidPartNumbers.Add("AN MOTOR A-E");
                _mInvalidPartNumbers.Add("AN OELWANNE");
                _mInvalidPartNumbers.Add("AN ZAHNRIEMEN");
                _mInvalidPartNumbers.Add("AN ZYLINDERKOPF");
                _mInvalidPartNumbers.Add("ANBAUTEILE");
                _mInvalidPartNumbers.Add("ANCLAJE");
                _mInvalidPartNumbers.Add("ANCLAJE PISO");
                _mInvalidPartNumbers.Add("ANCLAR VEHICULO");
                _mInvalidPartNumbers.Add("ANTES DE REPARAR");
                _mInvalidPartNumbers.Add("ANTES DE SECADO");
                _mInvalidPartNumbers.Add("ANTES SECADO HORNO");
                _mInvalidPartNumbers.Add("ANTICONGELANTE");
                _mInvalidPartNumbers.Add("APLICAR");
                _mInvalidPartNumbers.Add("APLICAR DIAGNOST.");
                _mInvalidPartNumbers.Add("ARRAST.DL.D.:AJUST");
                _mInvalidPartNumbers.Add("ARRAST.DL.I.:AJUST");
                _mInvalidPartNumbers.Add("A-SAEULE L");
                _mInvalidPartNumbers.Add("A-SAEULE L O");
                _mInvalidPartNumbers.Add("A-SAEULE R");
                _mInvalidPartNumbers.Add("A-SAEULE R O");
                _mInvalidPartNumbers.Add("ATSXBK");
                _mInvalidPartNumbers.Add("AUSBAUEN");
                _mInvalidPartNumbers.Add("AUSGEBAUT");
                _mInvalidPartNumbers.Add("AUSLESEN");
                _mInvalidPartNumbers.Add("AUSPUFF V");
                _mInvalidPartNumbers.Add("AUSWECHSELN");
                _mInvalidPartNumbers.Add("BALANCEAR");
                _mInvalidPartNumbers.Add("BANCADA");
                _mInvalidPartNumbers.Add("BANCADA GLOBAL");
                _mInvalidPartNumbers.Add("BASCULANTE ADIC.");
                _mInvalidPartNumbers.Add("BEACHTEN");
                _mInvalidPartNumbers.Add("BEFUELLEN");
                _mInvalidPartNumbers.Add("BEHAELT (AUSGEB)");
                _mInvalidPartNumbers.Add("BEPLANKUNG H L U");
                _mInvalidPartNumbers.Add("BEPLANKUNG H R U");
                _mInvalidPartNumbers.Add("BEPLANKUNG U L");
                _mInvalidPartNumbers.Add("BEPLANKUNG U R");
                _mInvalidPartNumbers.Add("BEPLKG TUERSAEULE");
                _mInvalidPartNumbers.Add("BLECH");
                _mInvalidPartNumbers.Add("BLECH L AUSGEB");
                _mInvalidPartNumbers.Add("BLECH R AUSGEB");
                _mInvalidPartNumbers.Add("BLECHARBEIT H");
                _mInvalidPartNumbers.Add("BLECHARBEIT V L");
                _mInvalidPartNumbers.Add("BLECHARBEIT V R");
                _mInvalidPartNumbers.Add("BODENBLECH");
                _mInvalidPartNumbers.Add("BOL.AIRE/TENSA CIN");
                _mInvalidPartNumbers.Add("BOLS.AIRE/TENSORES");
                _mInvalidPartNumbers.Add("BOLSA AIRE");
                _mInvalidPartNumbers.Add("BOLSA AIRE/PRETEN.");
                _mInvalidPartNumbers.Add("BORRAR");
                _mInvalidPartNumbers.Add("BR.SUSPENS.ADIC.");
                _mInvalidPartNumbers.Add("BREMSBACKEN");
                _mInvalidPartNumbers.Add("BREMSSATTEL L AUSG");
                _mInvalidPartNumbers.Add("BREMSSATTEL R AUSG");
                _mInvalidPartNumbers.Add("BREMSSCH AUSGEBAUT");
                _mInvalidPartNumbers.Add("BREMSSCHEIBEN V");
                _mInvalidPartNumbers.Add("B-SAEULE L");
                _mInvalidPartNumbers.Add("B-SAEULE R");
                _mInvalidPartNumbers.Add("CAIDA DEL.");
                _mInvalidPartNumbers.Add("CAIDA DL.I.:AJUST.");
                _mInvalidPartNumbers.Add("CAJA CAMB.DESMONT.");
                _mInvalidPartNumbers.Add("CAJA DIRECCION");
                _mInvalidPartNumbers.Add("CAJA RDA.CEN.LARG.");
                _mInvalidPartNumbers.Add("CALENTAR TUBO");
                _mInvalidPartNumbers.Add("CALIBRAR");
                _mInvalidPartNumbers.Add("CALIBRAR/VERIF.");
                _mInvalidPartNumbers.Add("CALIBRE BASTIDOR");
                _mInvalidPartNumbers.Add("CALL DEALER");
                _mInvalidPartNumbers.Add("CALL DEALERSHIP");
                _mInvalidPartNumbers.Add("CALL DEARLERSHIP");
                _mInvalidPartNumbers.Add("CAMBIO DESMONTADO");
                _mInvalidPartNumbers.Add("CAMBIO DESMONTAR");
                _mInvalidPartNumbers.Add("CARROCERIA DESMONT");
                _mInvalidPartNumbers.Add("CARROCERIA PINT.");
                _mInvalidPartNumbers.Add("CENTRAR");
                // Entries with characters outside ASCII are compared code unit by code unit. A
                // part number must use the same Unicode normalisation form to match.
                _mInvalidPartNumbers.Add("CESVIMAP DAÑ.GRAVE");
                _mInvalidPartNumbers.Add("CESVIMAP DAÑ.MEDIO");
                _mInvalidPartNumbers.Add("CESVIMAP DAÑO LEVE");
                _mInvalidPartNumbers.Add("CHASIS");
                _mInvalidPartNumbers.Add("CHECK");
                _mInvalidPartNumbers.Add("CISUNT");
                _mInvalidPartNumbers.Add("CISUNTT");
                _mInvalidPartNumbers.Add("CJA.CAMBIO DESMON.");
                _mInvalidPartNumbers.Add("COLOCAR");
                _mInvalidPartNumbers.Add("COLOCAR DEBAJO");
                _mInvalidPartNumbers.Add("COLOCAR/QUITAR");
                _mInvalidPartNumbers.Add("COMPONENTES");
                _mInvalidPartNumbers.Add("CON AJUSTE DEL.");
                _mInvalidPartNumbers.Add("CON AJUSTE TRA.");
                _mInvalidPartNumbers.Add("CON ALIN.TRAS REP.");
                _mInvalidPartNumbers.Add("CON BANCO PRUEBAS");
                _mInvalidPartNumbers.Add("CON CORDON");
                _mInvalidPartNumbers.Add("CON EQUIPO ROTAC.");
                _mInvalidPartNumbers.Add("CON GEOMETRIA");
                _mInvalidPartNumbers.Add("CON NR.GUIA EV2931");
                _mInvalidPartNumbers.Add("CON NR.GUIA EV3079");
                _mInvalidPartNumbers.Add("CON NR.GUIA EV3080");
                _mInvalidPartNumbers.Add("CON NUMERO GUIA");
                _mInvalidPartNumbers.Add("CON PARAMET.EV1781");
                _mInvalidPartNumbers.Add("CON PARAMET.EV1782");
                _mInvalidPartNumbers.Add("CON PARAMET.EV3081");
                _mInvalidPartNumbers.Add("CON PARAMET.EV3082");
                _mInvalidPartNumbers.Add("CON PC:DECODIFICAR");
                _mInvalidPartNumbers.Add("CON PRUEBA VERIF.");
                _mInvalidPartNumbers.Add("CON PUERTAS/COFRE");
                _mInvalidPartNumbers.Add("CON REGUL.DISTANC.");
                _mInvalidPartNumbers.Add("CON SIST.GIRATORIO");
                _mInvalidPartNumbers.Add("CON TRAB. EV1481");
                _mInvalidPartNumbers.Add("CON TRAB. EV1482");
                _mInvalidPartNumbers.Add("CON TRAB. EV5850");
                _mInvalidPartNumbers.Add("CON VERIFICACION");
                _mInvalidPartNumbers.Add("CON VERIFICAR PC");
                _mInvalidPartNumbers.Add("CONSERV.CAVIDADES");
                _mInvalidPartNumbers.Add("CONSERVAC.CAVIDAD");
                _mInvalidPartNumbers.Add("CONSERVAR CAVIDAD.");
                _mInvalidPartNumbers.Add("CONTACT DEALER");
                _mInvalidPartNumbers.Add("CONTIN.CARGA PROG.");
                _mInvalidPartNumbers.Add("CONTINUAR PROGRAM.");
                _mInvalidPartNumbers.Add("CONTROL");
                _mInvalidPartNumbers.Add("CONTROLAR");
                _mInvalidPartNumbers.Add("CONTROLER");
                _mInvalidPartNumbers.Add("CONVERG.DL.D.:AJUS");
                _mInvalidPartNumbers.Add("CONVERGENCIA DEL.");
                _mInvalidPartNumbers.Add("CRISTALES ROTOS");
                _mInvalidPartNumbers.Add("CUADRAR");
                // This entry and one a few entries further down differ in a single character. Each
                // matches only its own spelling, since no culture-aware or approximate comparison
                // is used.
                _mInvalidPartNumbers.Add("DA O POR GRANIZO");
                _mInvalidPartNumbers.Add("DACH");
                _mInvalidPartNumbers.Add("DACH KPL");
                _mInvalidPartNumbers.Add("DACHBEPLANKUNG");
                _mInvalidPartNumbers.Add("DAÑO POR GRANIZO");
                _mInvalidPartNumbers.Add("DAR SEGUIMIENTO");
                _mInvalidPartNumbers.Add("DECKEL H");
                _mInvalidPartNumbers.Add("DEL.D.SUST.");
                _mInvalidPartNumbers.Add("DEL.I.SUST.");
                _mInvalidPartNumbers.Add("DES+MONT(DESMONT.)");
                _mInvalidPartNumbers.Add("DES+MONT.(DESMONT)");
                _mInvalidPartNumbers.Add("DES+MONTAR");
                _mInvalidPartNumbers.Add("DES+MONTAR VEHIC.");
                _mInvalidPartNumbers.Add("DES+MONTAR+BALANC.");
                _mInvalidPartNumbers.Add("DESACTIVAR");
                _mInvalidPartNumbers.Add("DESACTIVE");
                _mInvalidPartNumbers.Add("DESCARGA");
                _mInvalidPartNumbers.Add("DESCUBIERTO");
                _mInvalidPartNumbers.Add("DESHIDRATADOR");
                _mInvalidPartNumbers.Add("DESMONTADO");
                _mInvalidPartNumbers.Add("DESMONTAR");
                _mInvalidPartNumbers.Add("DESMONTAR EJE");
                _mInvalidPartNumbers.Add("DESMONTAR/MONTAR");
                _mInvalidPartNumbers.Add("DESP. AJUSTAR DESM");
                _mInvalidPartNumbers.Add("DESP/AJUS.DESMON.");
                _mInvalidPartNumbers.Add("DESPEJ.MANUALMENTE");
                _mInvalidPartNumbers.Add("DESPIEZAR");
                _mInvalidPartNumbers.Add("DESPIEZAR/AJUSTAR");
                _mInvalidPartNumbers.Add("DESPUES DE CENTRAR");
                _mInvalidPartNumbers.Add("DESPUES DE REPARAR");
                _mInvalidPartNumbers.Add("DIAGNOSTICO");
                _mInvalidPartNumbers.Add("DISPONIBLE EN GRIS");
                _mInvalidPartNumbers.Add("DMS SAABBAL 2GE");
                _mInvalidPartNumbers.Add("DMS SACAABL 2GE");
                _mInvalidPartNumbers.Add("DRAHTZUG");
                _mInvalidPartNumbers.Add("DUESEN");
                _mInvalidPartNumbers.Add("DURCHFUEHREN");
                _mInvalidPartNumbers.Add("DZNP KNGKWI2");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG L");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG O L");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG O R");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG R");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG U L");
                _mInvalidPartNumbers.Add("ECKBEPLANKUNG U R");
                _mInvalidPartNumbers.Add("EINSCHWEISSEN");
                _mInvalidPartNumbers.Add("EINSPRITZVENTILE");
                _mInvalidPartNumbers.Add("EINSTELLEN");
                _mInvalidPartNumbers.Add("EINSTELLUNG");
                _mInvalidPartNumbers.Add("EINZELTEILE");
                _mInvalidPartNumbers.Add("EJE DEL.DESMONTADO");
                _mInvalidPartNumbers.Add("EJE DESMONTADO");
                _mInvalidPartNumbers.Add("EJE MONTADO");
                _mInvalidPartNumbers.Add("EJE TR.:D+M");
                _mInvalidPartNumbers.Add("EJE TRA.DESMONTADO");
                _mInvalidPartNumbers.Add("EJES MONTADOS");
                _mInvalidPartNumbers.Add("EN BANCADA");
                _mInvalidPartNumbers.Add("EN CUADRATURA");
                _mInvalidPartNumbers.Add("EN REPAR.DE PIEZAS");
                _mInvalidPartNumbers.Add("EN SUSPENSION");
                _mInvalidPartNumbers.Add("ENCARGO");
                _mInvalidPartNumbers.Add("ENDEREZAR");
                _mInvalidPartNumbers.Add("ENTFERNEN");
                _mInvalidPartNumbers.Add("ENTL/BEFUELLEN");
                _mInvalidPartNumbers.Add("ENTLUEFTEN");
                _mInvalidPartNumbers.Add("EQUILIBRAR");
                _mInvalidPartNumbers.Add("ERDGASFAHRZEUG");
                _mInvalidPartNumbers.Add("ERN");
                _mInvalidPartNumbers.Add("ERNEUERN");
                _mInvalidPartNumbers.Add("ERNEUERN (AUSGEB)");
                _mInvalidPartNumbers.Add("ERSETZEN");
                _mInvalidPartNumbers.Add("ESTRIBO CONVER.TRA");
                _mInvalidPartNumbers.Add("ESTRIBO DEL.");
                _mInvalidPartNumbers.Add("ESTRIBO TRA.");
                _mInvalidPartNumbers.Add("EXC. EINZELN");
                _mInvalidPartNumbers.Add("EXC. ERFORDERLICH");
                _mInvalidPartNumbers.Add("EXC. ERHAELTL");
                _mInvalidPartNumbers.Add("EXC. LIEFERBAR");
                _mInvalidPartNumbers.Add("EXC. M LIEFERBAR");
                _mInvalidPartNumbers.Add("EXC. SUELTO");
                _mInvalidPartNumbers.Add("FABRIC.POST.");
                _mInvalidPartNumbers.Add("FABRICANTE");
                _mInvalidPartNumbers.Add("FALZE, NAEHTE");
                _mInvalidPartNumbers.Add("FALZE/NAEHTE");
                _mInvalidPartNumbers.Add("FHS ABGEBAUT");
                _mInvalidPartNumbers.Add("FHS ERNEUERN");
                _mInvalidPartNumbers.Add("FLECHA DESMONT.");
                _mInvalidPartNumbers.Add("FREIGELEGT");
                _mInvalidPartNumbers.Add("FRENOS");
                _mInvalidPartNumbers.Add("FRONTBLECH");
                _mInvalidPartNumbers.Add("FRONTBLECH L U");
                _mInvalidPartNumbers.Add("FRONTBLECH R U");
                _mInvalidPartNumbers.Add("FRONTMODUL AUSGEB");
                _mInvalidPartNumbers.Add("FRONTSCHEIBE");
                _mInvalidPartNumbers.Add("FRONTSPIEGEL BEIF");
                _mInvalidPartNumbers.Add("FUELLBLECH V L");
                _mInvalidPartNumbers.Add("FUELLBLECH V R");
                _mInvalidPartNumbers.Add("FUSSHEBELWERK");
                _mInvalidPartNumbers.Add("GANZLACKIERUNG");
                _mInvalidPartNumbers.Add("GELENKWELLE");
                _mInvalidPartNumbers.Add("GEOMETRIA SUP.");
                _mInvalidPartNumbers.Add("GETR AUSGEB");
                _mInvalidPartNumbers.Add("GETRIEBE");
                _mInvalidPartNumbers.Add("GETRIEBE AUS-/EINB");
                _mInvalidPartNumbers.Add("GETRIEBE AUSGEB");
                _mInvalidPartNumbers.Add("GLASSPLITTERN");
                _mInvalidPartNumbers.Add("GOLPE FUERTE");
                _mInvalidPartNumbers.Add("GOLPE LEVE");
                _mInvalidPartNumbers.Add("GRIS");
                _mInvalidPartNumbers.Add("GUARDAR");
                _mInvalidPartNumbers.Add("H-ACHSE AUSGEBAUT");
                _mInvalidPartNumbers.Add("HAELFTE BLOCK H L");
                _mInvalidPartNumbers.Add("HAELFTE BLOCK H R");
                _mInvalidPartNumbers.Add("HAGELSCHADEN");
                _mInvalidPartNumbers.Add("HALTER BLECH V L");
                _mInvalidPartNumbers.Add("HALTER BLECH V R");
                _mInvalidPartNumbers.Add("HANDMESSSYSTEM");
                _mInvalidPartNumbers.Add("HECKBLECH");
                _mInvalidPartNumbers.Add("HECKKLAPPE");
                _mInvalidPartNumbers.Add("HECKLEUCHTEN");
                _mInvalidPartNumbers.Add("HECKSCHEIBE");
                _mInvalidPartNumbers.Add("HINTERACHSE");
                _mInvalidPartNumbers.Add("HINTERACHSWELLE");
                _mInvalidPartNumbers.Add("HINTERRADNABE L");
                _mInvalidPartNumbers.Add("HINTERRADNABE R");
                _mInvalidPartNumbers.Add("HOHLR KONSERVIEREN");
                _mInvalidPartNumbers.Add("HORQUILLA ADIC.");
                _mInvalidPartNumbers.Add("HORQUILLA DEL.");
                _mInvalidPartNumbers.Add("IMPRIMADO");
                _mInvalidPartNumbers.Add("INCL.PARTE TRA.VER");
                _mInvalidPartNumbers.Add("INCL.VERIFICAR CPL");
                _mInvalidPartNumbers.Add("INCL.ZONA DEL.VERI");
                _mInvalidPartNumbers.Add("INNENBLECH V L");
                _mInvalidPartNumbers.Add("INNENBLECH V R");
                _mInvalidPartNumbers.Add("INSPECCION");
                _mInvalidPartNumbers.Add("INSPEKTION");
                _mInvalidPartNumbers.Add("INSTRUMENTENTAFEL");
                _mInvalidPartNumbers.Add("JFAACREDT");
                _mInvalidPartNumbers.Add("JGO.PLANTILLAS");
                _mInvalidPartNumbers.Add("JGO.UTILES BANCADA");
                _mInvalidPartNumbers.Add("KHEHA CF40A");
                _mInvalidPartNumbers.Add("KHEHA EV10J");
                _mInvalidPartNumbers.Add("KHEHM EV10J");
                _mInvalidPartNumbers.Add("KITRC LN17X");
                // A second occurrence of a string already added near the top of the list.
                _mInvalidPartNumbers.Add("KN");
                _mInvalidPartNumbers.Add("KOTFLUEGEL");
                _mInvalidPartNumbers.Add("KOTFLUEGEL H");
                _mInvalidPartNumbers.Add("KOTFLUEGEL V");
                _mInvalidPartNumbers.Add("KOTFLUEGEL V L");
                _mInvalidPartNumbers.Add("KOTFLUEGEL V R");
                _mInvalidPartNumbers.Add("KUEHLER AUSGEB");
                _mInvalidPartNumbers.Add("KUEHLERGRILL");
                _mInvalidPartNumbers.Add("LACK");
                _mInvalidPartNumbers.Add("LADELUFTKANAL");
                _mInvalidPartNumbers.Add("LAENGSLENKER H");
                _mInvalidPartNumbers.Add("LAENGSLENKER H ERN");
                _mInvalidPartNumbers.Add("LAENGSTR ET");
                _mInvalidPartNumbers.Add("LAENGSTRAEGER");
                _mInvalidPartNumbers.Add("LAENGSTRAEGER H L");
                _mInvalidPartNumbers.Add("LAENGSTRAEGER H R");
                _mInvalidPartNumbers.Add("LAENGSTRAEGER V L");
                _mInvalidPartNumbers.Add("LAENGSTRAEGER V R");
                _mInvalidPartNumbers.Add("LARG.DL.SUP.SUST.");
                _mInvalidPartNumbers.Add("LARGUERO TRASERO.");
                _mInvalidPartNumbers.Add("LAUFRAD AUSGEB");
                _mInvalidPartNumbers.Add("LEER");
                _mInvalidPartNumbers.Add("LEER/BORRAR");
                _mInvalidPartNumbers.Add("LEHNE H");
                _mInvalidPartNumbers.Add("LENKGETRIEBE");
                _mInvalidPartNumbers.Add("LENKHELFPUMPE");
                _mInvalidPartNumbers.Add("LENKUNG");
                _mInvalidPartNumbers.Add("LEUCHTE");
                _mInvalidPartNumbers.Add("LEVANTAR");
                _mInvalidPartNumbers.Add("LICHTMASCHINE");
                _mInvalidPartNumbers.Add("LIMITADO");
                _mInvalidPartNumbers.Add("LIMPIAR");
                _mInvalidPartNumbers.Add("LIMPIAR/LUBRICAR");
                _mInvalidPartNumbers.Add("LINEA NUEVA");
                _mInvalidPartNumbers.Add("LIQUIDO");
                _mInvalidPartNumbers.Add("LLAN.TRA:BALANCEAR");
                _mInvalidPartNumbers.Add("LLS MAX 001");
                _mInvalidPartNumbers.Add("LLS MAX 003");
                _mInvalidPartNumbers.Add("LLS MAX 003 M2");
                _mInvalidPartNumbers.Add("LLS MAX 106 M2");
                _mInvalidPartNumbers.Add("LODERA TRA.I.");
                _mInvalidPartNumbers.Add("LOES/BEFEST.");
                _mInvalidPartNumbers.Add("LOESEN");
                _mInvalidPartNumbers.Add("LUBRICANTE");
                _mInvalidPartNumbers.Add("LUEFTER");
                _mInvalidPartNumbers.Add("MANUAL");
                _mInvalidPartNumbers.Add("MANUAL SUELTO");
                _mInvalidPartNumbers.Add("MARCO AUX.:DES+MON");
                _mInvalidPartNumbers.Add("MEDIDAS SEGURIDAD");
                _mInvalidPartNumbers.Add("MEDIR");
                _mInvalidPartNumbers.Add("MEDIR (ELECTRON)");
                _mInvalidPartNumbers.Add("MEDIR (VAS SYSTEM)");
                _mInvalidPartNumbers.Add("MEDIR BASICO");
                _mInvalidPartNumbers.Add("MEDIR EN MESA MEDI");
                _mInvalidPartNumbers.Add("MEDIR OPTICAMENTE");
                _mInvalidPartNumbers.Add("MEDIR(DESMONTADO)");
                _mInvalidPartNumbers.Add("METALLPROFIL O L");
                _mInvalidPartNumbers.Add("METALLPROFIL O R");
                _mInvalidPartNumbers.Add("MONTADO");
                _mInvalidPartNumbers.Add("MONTAR + BALANCEAR");
                _mInvalidPartNumbers.Add("MONTAR/DESMONTAR");
                _mInvalidPartNumbers.Add("MONTAR/EQUILIBRAR");
                _mInvalidPartNumbers.Add("MOT GETR AUSGEB");
                _mInvalidPartNumbers.Add("MOT.CJA.CAMB.DESM.");
                _mInvalidPartNumbers.Add("MOTOR");
                _mInvalidPartNumbers.Add("MOTOR (AUSGEBAUT)");
                _mInvalidPartNumbers.Add("MOTOR AUSGEB");
                _mInvalidPartNumbers.Add("MOTOR AUSGEBAUT");
                _mInvalidPartNumbers.Add("MOTOR CAMB.DESMON.");
                _mInvalidPartNumbers.Add("MOTOR DESMONTADO");
                _mInvalidPartNumbers.Add("MOTOR DESMONTAR");
                _mInvalidPartNumbers.Add("MOTOR/GETRIEBE");
                _mInvalidPartNumbers.Add("NACH KURZTEST");
                _mInvalidPartNumbers.Add("NACHFUELLEN");
                _mInvalidPartNumbers.Add("NEBELSCHEINWERFER");
                _mInvalidPartNumbers.Add("NEBENARBEIT");
                // Added here twice in a row after an earlier occurrence. The variants below with a
                // suffix are separate entries and match only with that suffix.
                _mInvalidPartNumbers.Add("NEW PART");
                _mInvalidPartNumbers.Add("NEW PART");
                _mInvalidPartNumbers.Add("NEW PART 03X");
                _mInvalidPartNumbers.Add("NEW PART 04X");
                _mInvalidPartNumbers.Add("NEW PART 05X");
                _mInvalidPartNumbers.Add("NEW PART 10X");
                _mInvalidPartNumbers.Add("NIMEX LF3E2");
                _mInvalidPartNumbers.Add("NIMEX LF3X4");
                _mInvalidPartNumbers.Add("NO CERTIFICADO");
                _mInvalidPartNumbers.Add("NO COMERCIAL");
                _mInvalidPartNumbers.Add("NO DISPONIBLE");
                _mInvalidPartNumbers.Add("NO LO MONTA");
                _mInvalidPartNumbers.Add("NO MONTADO");
                _mInvalidPartNumbers.Add("NO ORIGINAL");
                _mInvalidPartNumbers.Add("NO SE COMERCIALIZA");
                _mInvalidPartNumbers.Add("NOCKENWELLE");
                _mInvalidPartNumbers.Add("NPN");
                _mInvalidPartNumbers.Add("OELWANNE");
                _mInvalidPartNumbers.Add("ORGANIZACION MB");
                _mInvalidPartNumbers.Add("PALANCA OSCIL.TRA.");
                _mInvalidPartNumbers.Add("PARA CONSERVACION");
                _mInvalidPartNumbers.Add("PARA PINTURA");
                _mInvalidPartNumbers.Add("PEDIDO");
                _mInvalidPartNumbers.Add("PINT.EN CALIENTE");
                _mInvalidPartNumbers.Add("PINTADO DE BAJOS");
                _mInvalidPartNumbers.Add("PINTAR");
                _mInvalidPartNumbers.Add("PINTURA");
                _mInvalidPartNumbers.Add("PINTURA CPL.");
                _mInvalidPartNumbers.Add("PINTURA DES-MONTAR");
                _mInvalidPartNumbers.Add("PONER EN BANCADA");
                _mInvalidPartNumbers.Add("POR ENCARGO");
                _mInvalidPartNumbers.Add("POSICIONES SERVIC.");
                _mInvalidPartNumbers.Add("PRECIO COMPLETO");
                _mInvalidPartNumbers.Add("PRECIO ESTIM");
                _mInvalidPartNumbers.Add("PRECIO ESTIMADO");
                _mInvalidPartNumbers.Add("PREPARACION");
                _mInvalidPartNumbers.Add("PRETENS.CINT.SEG.");
                _mInvalidPartNumbers.Add("PRIMER CAMBIO");
                _mInvalidPartNumbers.Add("PRIMER PROTOCOLO");
                _mInvalidPartNumbers.Add("PRODUCIR");
                _mInvalidPartNumbers.Add("PROG.VERIF:REALIZ.");
                _mInvalidPartNumbers.Add("PROGRAMAR");
                _mInvalidPartNumbers.Add("PROGRAMAR CAS");
                _mInvalidPartNumbers.Add("PROGRAMAR EOL");
                _mInvalidPartNumbers.Add("PROT.CAVIDAD/BAJOS");
                _mInvalidPartNumbers.Add("PROTEC.ANTIGRAV.");
                _mInvalidPartNumbers.Add("PROTEC.BAJOS");
                _mInvalidPartNumbers.Add("PROTECCION BAJOS");
                _mInvalidPartNumbers.Add("PRUEF/EINST");
                _mInvalidPartNumbers.Add("PRUEFEN");
                _mInvalidPartNumbers.Add("PRUEFEN/EINSTELLEN");
                _mInvalidPartNumbers.Add("PURGAR");
                _mInvalidPartNumbers.Add("PURGAR Y FIJAR");
                _mInvalidPartNumbers.Add("QUERLENKER");
                _mInvalidPartNumbers.Add("QUERTRAEGER V");
                _mInvalidPartNumbers.Add("QUERTRAEGER V U");
                _mInvalidPartNumbers.Add("RAD L AUSGEBAUT");
                _mInvalidPartNumbers.Add("RAD R AUSGEBAUT");
                _mInvalidPartNumbers.Add("RADHAUS H");
                _mInvalidPartNumbers.Add("RADHAUS V L");
                _mInvalidPartNumbers.Add("RADHAUS V R");
                _mInvalidPartNumbers.Add("RADLAGER V");
                _mInvalidPartNumbers.Add("RADLAGERGEHAEUSE");
                _mInvalidPartNumbers.Add("RADLAUF V L");
                _mInvalidPartNumbers.Add("RADLAUF V R");
                _mInvalidPartNumbers.Add("RADNABEN");
                _mInvalidPartNumbers.Add("REALIZAR");
                _mInvalidPartNumbers.Add("RECARGAR");
                _mInvalidPartNumbers.Add("RECODIFICAR CON PC");
                _mInvalidPartNumbers.Add("RECONST.TRAVES.");
                _mInvalidPartNumbers.Add("RECUBRIR");
                _mInvalidPartNumbers.Add("REGISTRAR");
                _mInvalidPartNumbers.Add("REGULADOR");
                _mInvalidPartNumbers.Add("REINIGEN");
                // The leading hyphen is kept. This entry and the next are distinct, and a part
                // number matches this one only if it starts with the hyphen.
                _mInvalidPartNumbers.Add("-RELLENAR");
                _mInvalidPartNumbers.Add("RELLENAR");
                _mInvalidPartNumbers.Add("REP.SIN ENTREGAR");
                _mInvalidPartNumbers.Add("REPARAR");
                _mInvalidPartNumbers.Add("RESTAURAR");
                _mInvalidPartNumbers.Add("RETIRAR");
                _mInvalidPartNumbers.Add("REVELAR CLIENTES");
                _mInvalidPartNumbers.Add("REVISAR");
                _mInvalidPartNumbers.Add("ROHBAU");
                _mInvalidPartNumbers.Add("RUECKWAND");
                _mInvalidPartNumbers.Add("RUECKWAND L");
                _mInvalidPartNumbers.Add("RUECKWAND R");
                _mInvalidPartNumbers.Add("SAEULE L");
                _mInvalidPartNumbers.Add("SAEULE R");
                _mInvalidPartNumbers.Add("SCHEINWERFER");
                _mInvalidPartNumbers.Add("SCHEINWERFER L");
                _mInvalidPartNumbers.Add("SCHEINWERFER R");
                _mInvalidPartNumbers.Add("SCHIEBET L AUSGEB");
                _mInvalidPartNumbers.Add("SCHIEBET R AUSGEB");
                _mInvalidPartNumbers.Add("SCHIEBETUER L");
                _mInvalidPartNumbers.Add("SCHIEBETUER R");
                _mInvalidPartNumbers.Add("SCHLIESSBLECH");
                _mInvalidPartNumbers.Add("SCHLIESSZYLINDER");
                _mInvalidPartNumbers.Add("SCHLOSSTRAEGER");
                _mInvalidPartNumbers.Add("SCHOTTWAND L");
                _mInvalidPartNumbers.Add("SCHOTTWAND R");
                _mInvalidPartNumbers.Add("SCHUTZL STOSSF H");
                _mInvalidPartNumbers.Add("SCHUTZL STOSSF V");
                _mInvalidPartNumbers.Add("SCHWELLER");
                _mInvalidPartNumbers.Add("SCHWELLER L");
                _mInvalidPartNumbers.Add("SCHWELLER R");
                _mInvalidPartNumbers.Add("SECADO EN CABINA");
                _mInvalidPartNumbers.Add("SEGUN PUNTOS MEDIC");
                _mInvalidPartNumbers.Add("SEGUNDO CAMBIO");
                _mInvalidPartNumbers.Add("SEGUNDO MECANICO");
                _mInvalidPartNumbers.Add("SEITE L");
                _mInvalidPartNumbers.Add("SEITE R");
                _mInvalidPartNumbers.Add("SEITENRAHMEN H L");
                _mInvalidPartNumbers.Add("SEITENRAHMEN H R");
                _mInvalidPartNumbers.Add("SEITENSCHEIBE H L");
                _mInvalidPartNumbers.Add("SEITENSCHEIBE H R");
                _mInvalidPartNumbers.Add("SEITENW RUECKWAND");
                _mInvalidPartNumbers.Add("SEITENWAND H L");
                _mInvalidPartNumbers.Add("SEITENWAND H R");
                _mInvalidPartNumbers.Add("SEITENWAND L");
                _mInvalidPartNumbers.Add("SEITENWAND R");
                _mInvalidPartNumbers.Add("SERVICE");
                _mInvalidPartNumbers.Add("SERVICEPOSITIONEN");
                _mInvalidPartNumbers.Add("SERVICIO");
                _mInvalidPartNumbers.Add("SERVOLENKUNG");
                _mInvalidPartNumbers.Add("SIEHE EINZELTEILE");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 0281");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 0741");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 0742");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1117");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1118");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1481");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1482");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1781");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 1782");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 2115");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 2116");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 7812");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 7813");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 7900");
                _mInvalidPartNumbers.Add("SIEHE LEIT-NR 8051");
                _mInvalidPartNumbers.Add("SIKAFLEX 254 600ML");
                _mInvalidPartNumbers.Add("SIN AJUS.ANTES REP");
                _mInvalidPartNumbers.Add("SIN ALIN.ANT.REP.");
                _mInvalidPartNumbers.Add("SIN ALIN.ANTES REP");
                _mInvalidPartNumbers.Add("SIN ALINEAR");
                _mInvalidPartNumbers.Add("SIN BANCADA");
                _mInvalidPartNumbers.Add("SIN BANCO PRUEBAS");
                _mInvalidPartNumbers.Add("SIN PUERTAS/COFRE");
                _mInvalidPartNumbers.Add("SIST.ALTO VOLTAJE");
                _mInvalidPartNumbers.Add("SIST.DIAGN:CALIBR.");
                _mInvalidPartNumbers.Add("SIST.MEDIC.CARROC.");
                _mInvalidPartNumbers.Add("SIST.MEDIC.ELEC.");
                _mInvalidPartNumbers.Add("SIST.MEDIC.MANUAL");
                _mInvalidPartNumbers.Add("SIST.MEDICION");
                _mInvalidPartNumbers.Add("SISTEMA");
                _mInvalidPartNumbers.Add("SISTEMA:AJUSTAR");
                _mInvalidPartNumbers.Add("SITZ V R");
                _mInvalidPartNumbers.Add("SITZE V");
                // A repeat of the first entry of the list. It has no effect on lookups.
                _mInvalidPartNumbers.Add("SN");
                _mInvalidPartNumbers.Add("SOLO AJUSTAR");
                _mInvalidPartNumbers.Add("SOLTAR");
                _mInvalidPartNumbers.Add("SOSPECHA ACCIDEN.");
                _mInvalidPartNumbers.Add("SPANNEN");
                _mInvalidPartNumbers.Add("SPOILER AUS-/EINB");
                _mInvalidPartNumbers.Add("STEUERKETTE");
                _mInvalidPartNumbers.Add("STEUERUNG");
                _mInvalidPartNumbers.Add("STOSSDAEMPFER");
                _mInvalidPartNumbers.Add("STOSSF AUSGEB");
                _mInvalidPartNumbers.Add("STUETZE L");
                _mInvalidPartNumbers.Add("STUETZE R");
                _mInvalidPartNumbers.Add("SUS");
                _mInvalidPartNumbers.Add("SUS.DESPUES.DE REG");
                _mInvalidPartNumbers.Add("SUS/ACO");
                _mInvalidPartNumbers.Add("SUST.ANTES DE REG.");
                _mInvalidPartNumbers.Add("SUSTIT.");
                _mInvalidPartNumbers.Add("SUSTITUIR");
                _mInvalidPartNumbers.Add("SUSTITUIR/ACONDIC.");
                _mInvalidPartNumbers.Add("SVDEENGA2B");
                _mInvalidPartNumbers.Add("SVDEENGA2C");
                _mInvalidPartNumbers.Add("SW STIRNW");
                _mInvalidPartNumbers.Add("SYSTEM");
                _mInvalidPartNumbers.Add("SYSTEM SUSTIT.");
                _mInvalidPartNumbers.Add("T.PREPARACION");
                _mInvalidPartNumbers.Add("TABLA VERIFICACION");
                _mInvalidPartNumbers.Add("TAINERBEARING");
                _mInvalidPartNumbers.Add("TEILGEFERTIGT");
                _mInvalidPartNumbers.Add("TENSAR");
                _mInvalidPartNumbers.Add("TEPPICHE");
                _mInvalidPartNumbers.Add("TERCER CAMBIO");
                _mInvalidPartNumbers.Add("TEST CORTO");
                _mInvalidPartNumbers.Add("TESTER");
                _mInvalidPartNumbers.Add("TESTER PRUEFEN");
                _mInvalidPartNumbers.Add("TIEMPO PREPARACION");
                _mInvalidPartNumbers.Add("TRAB.ADIC.");
                _mInvalidPartNumbers.Add("TRAB.DESPUES REP.");
                _mInvalidPartNumbers.Add("TRABAJO ADICIONAL");
                _mInvalidPartNumbers.Add("TRABAJO AUXILIAR");
                _mInvalidPartNumbers.Add("TRABAJO ESTRUCTURA");
                _mInvalidPartNumbers.Add("TRACC.HASTA 1 TON.");
                _mInvalidPartNumbers.Add("TRAEGER L");
                _mInvalidPartNumbers.Add("TRAEGER R");
                _mInvalidPartNumbers.Add("TRAEGER U L");
                _mInvalidPartNumbers.Add("TRAEGER U R");
                _mInvalidPartNumbers.Add("TRAGRAHMEN V");
                _mInvalidPartNumbers.Add("TRAS PUNTOS MEDIC.");
                _mInvalidPartNumbers.Add("TRAS REPARACION");
                _mInvalidPartNumbers.Add("TRAS TEST CORTO");
                _mInvalidPartNumbers.Add("TRASLADAR");
                _mInvalidPartNumbers.Add("TRAT.ANTICORROSIVO");
                _mInvalidPartNumbers.Add("TSXASAUT6BLK");
                _mInvalidPartNumbers.Add("TUER H L");
                _mInvalidPartNumbers.Add("TUER H R");
                _mInvalidPartNumbers.Add("TUER V L");
                _mInvalidPartNumbers.Add("TUER V R");
                _mInvalidPartNumbers.Add("TUEREN L");
                _mInvalidPartNumbers.Add("TUEREN R");
                _mInvalidPartNumbers.Add("TUERRAHMEN V L");
                _mInvalidPartNumbers.Add("TUERRAHMEN V R");
                _mInvalidPartNumbers.Add("TUERSAEULE L U");
                _mInvalidPartNumbers.Add("TUERSAEULE R U");
                _mInvalidPartNumbers.Add("TUERSCHWELLER L");
                _mInvalidPartNumbers.Add("TUERSCHWELLER R");
                _mInvalidPartNumbers.Add("TW");
                _mInvalidPartNumbers.Add("UNIVERSAL");
                _mInvalidPartNumbers.Add("UNTERBODENSCHUTZ");
                _mInvalidPartNumbers.Add("USAR DESPIECE");
                _mInvalidPartNumbers.Add("V-ACHSE");
                _mInvalidPartNumbers.Add("V-ACHSE AUSGEBAUT");
                _mInvalidPartNumbers.Add("VACIAR");
                _mInvalidPartNumbers.Add("VACIAR Y FIJAR");
                _mInvalidPartNumbers.Add("VACIAR Y LLENAR");
                _mInvalidPartNumbers.Add("VACIAR Y RELLENAR");
                _mInvalidPartNumbers.Add("VACIAR/LLENAR");
                _mInvalidPartNumbers.Add("VACIAR/RELLENAR");
                _mInvalidPartNumbers.Add("VALIDO EN REF");
                _mInvalidPartNumbers.Add("VALUACION");
                _mInvalidPartNumbers.Add("VEHIC.DES-MONTAR");
                _mInvalidPartNumbers.Add("VEHIC.GAS NATURAL");
                _mInvalidPartNumbers.Add("VEHICULO:DES-MONTA");
                _mInvalidPartNumbers.Add("VER CODIGO 0283");
                _mInvalidPartNumbers.Add("VER CODIGO 0301");
                _mInvalidPartNumbers.Add("VER CODIGO 0302");
                _mInvalidPartNumbers.Add("VER CODIGO 0411");
                _mInvalidPartNumbers.Add("VER CODIGO 0930");
                _mInvalidPartNumbers.Add("VER CODIGO 1337");
                _mInvalidPartNumbers.Add("VER CODIGO 1338");
                _mInvalidPartNumbers.Add("VER CODIGO 1460");
                _mInvalidPartNumbers.Add("VER CODIGO 1463");
                _mInvalidPartNumbers.Add("VER CODIGO 1681");
                _mInvalidPartNumbers.Add("VER CODIGO 1682");
                _mInvalidPartNumbers.Add("VER CODIGO 1737");
                _mInvalidPartNumbers.Add("VER CODIGO 1738");
                _mInvalidPartNumbers.Add("VER CODIGO 1753");
                _mInvalidPartNumbers.Add("VER CODIGO 1754");
                _mInvalidPartNumbers.Add("VER CODIGO 1781");
                _mInvalidPartNumbers.Add("VER CODIGO 1782");
                _mInvalidPartNumbers.Add("VER CODIGO 1981");
                _mInvalidPartNumbers.Add("VER CODIGO 1982");
                _mInvalidPartNumbers.Add("VER CODIGO 2051");
                _mInvalidPartNumbers.Add("VER CODIGO 2052");
                _mInvalidPartNumbers.Add("VER CODIGO 2176");
                _mInvalidPartNumbers.Add("VER CODIGO 2197");
                _mInvalidPartNumbers.Add("VER CODIGO 2198");
                _mInvalidPartNumbers.Add("VER CODIGO 2583");
                _mInvalidPartNumbers.Add("VER CODIGO 2731");
                _mInvalidPartNumbers.Add("VER CODIGO 2732");
                _mInvalidPartNumbers.Add("VER CODIGO 3152");
                _mInvalidPartNumbers.Add("VER CODIGO 3403");
                _mInvalidPartNumbers.Add("VER CODIGO 3404");
                _mInvalidPartNumbers.Add("VER CODIGO 3951");
                _mInvalidPartNumbers.Add("VER CODIGO 3952");
                _mInvalidPartNumbers.Add("VER CODIGO 4315");
                _mInvalidPartNumbers.Add("VER CODIGO 4316");
                _mInvalidPartNumbers.Add("VER CODIGO 4660");
                _mInvalidPartNumbers.Add("VER CODIGO 4745");
                _mInvalidPartNumbers.Add("VER CODIGO 4746");
                _mInvalidPartNumbers.Add("VER CODIGO 4809");
                _mInvalidPartNumbers.Add("VER CODIGO 4810");
                _mInvalidPartNumbers.Add("VER CODIGO 5701");
                _mInvalidPartNumbers.Add("VER CODIGO 5702");
                _mInvalidPartNumbers.Add("VER CODIGO 7790");
                _mInvalidPartNumbers.Add("VER CODIGO 8822");
                _mInvalidPartNumbers.Add("VER CODIGO 9475");
                _mInvalidPartNumbers.Add("VER CODIGO 9589");
                _mInvalidPartNumbers.Add("VER CODIGO 9630");
                _mInvalidPartNumbers.Add("VER CODIGO 9695");
                _mInvalidPartNumbers.Add("VER CODIGO 9699");
                _mInvalidPartNumbers.Add("VER CODIGO 9779");
                _mInvalidPartNumbers.Add("VER CODIGO 9780");
                _mInvalidPartNumbers.Add("VER CODIGO 9901");
                _mInvalidPartNumbers.Add("VER CODIGO 9905");
                _mInvalidPartNumbers.Add("VER CODIGO 9913");
                _mInvalidPartNumbers.Add("VER CODIGO 9915");
                // Entries without a space before the digits are separate from the spaced forms
                // above. Both spellings have to be listed for both to be matched.
                _mInvalidPartNumbers.Add("VER CODIGO0014");
                _mInvalidPartNumbers.Add("VER CODIGO0020");
                _mInvalidPartNumbers.Add("VER CODIGO0034");
                _mInvalidPartNumbers.Add("VER CODIGO0040");
                _mInvalidPartNumbers.Add("VER CODIGO0260");
                _mInvalidPartNumbers.Add("VER CODIGO0295");
                _mInvalidPartNumbers.Add("VER CODIGO0299");
                _mInvalidPartNumbers.Add("VER CODIGO0300");
                _mInvalidPartNumbers.Add("VER CODIGO0308");
                _mInvalidPartNumbers.Add("VER CODIGO0322");
                _mInvalidPartNumbers.Add("VER CODIGO0420");
                _mInvalidPartNumbers.Add("VER CODIGO0433");
                _mInvalidPartNumbers.Add("VER CODIGO0482");
                _mInvalidPartNumbers.Add("VER CODIGO0486");
                _mInvalidPartNumbers.Add("VER CODIGO0487");
                _mInvalidPartNumbers.Add("VER CODIGO0554");
                _mInvalidPartNumbers.Add("VER CODIGO0561");
                _mInvalidPartNumbers.Add("VER CODIGO0588");
                _mInvalidPartNumbers.Add("VER CODIGO0639");
                _mInvalidPartNumbers.Add("VER CODIGO0647");
                _mInvalidPartNumbers.Add("VER CODIGO0651");
                _mInvalidPartNumbers.Add("VER CODIGO0654");
                _mInvalidPartNumbers.Add("VER CODIGO0791");
                _mInvalidPartNumbers.Add("VER CODIGO0792");
                _mInvalidPartNumbers.Add("VER CODIGO0800");
                _mInvalidPartNumbers.Add("VER CODIGO0895");
                _mInvalidPartNumbers.Add("VER CODIGO0896");
                _mInvalidPartNumbers.Add("VER CODIGO0914");
                _mInvalidPartNumbers.Add("VER CODIGO0962");
                _mInvalidPartNumbers.Add("VER CODIGO1201");
                _mInvalidPartNumbers.Add("VER CODIGO1202");
                _mInvalidPartNumbers.Add("VER CODIGO1460");
                _mInvalidPartNumbers.Add("VER CODIGO1481");
                _mInvalidPartNumbers.Add("VER CODIGO1482");
                _mInvalidPartNumbers.Add("VER CODIGO1487");
                _mInvalidPartNumbers.Add("VER CODIGO1488");
                _mInvalidPartNumbers.Add("VER CODIGO1688");
                _mInvalidPartNumbers.Add("VER CODIGO1689");
                _mInvalidPartNumbers.Add("VER CODIGO1693");
                _mInvalidPartNumbers.Add("VER CODIGO1694");
                _mInvalidPartNumbers.Add("VER CODIGO1711");
                _mInvalidPartNumbers.Add("VER CODIGO1712");
                _mInvalidPartNumbers.Add("VER CODIGO1719");
                _mInvalidPartNumbers.Add("VER CODIGO1720");
                _mInvalidPartNumbers.Add("VER CODIGO1738");
                _mInvalidPartNumbers.Add("VER CODIGO1744");
                _mInvalidPartNumbers.Add("VER CODIGO1781");
                _mInvalidPartNumbers.Add("VER CODIGO1782");
                _mInvalidPartNumbers.Add("VER CODIGO1814");
                _mInvalidPartNumbers.Add("VER CODIGO1828");
                _mInvalidPartNumbers.Add("VER CODIGO2011");
                _mInvalidPartNumbers.Add("VER CODIGO2012");
                _mInvalidPartNumbers.Add("VER CODIGO2025");
                _mInvalidPartNumbers.Add("VER CODIGO2026");
                _mInvalidPartNumbers.Add("VER CODIGO2031");
                _mInvalidPartNumbers.Add("VER CODIGO2032");
                _mInvalidPartNumbers.Add("VER CODIGO2141");
                _mInvalidPartNumbers.Add("VER CODIGO2184");
                _mInvalidPartNumbers.Add("VER CODIGO2206");
                _mInvalidPartNumbers.Add("VER CODIGO2207");
                _mInvalidPartNumbers.Add("VER CODIGO2279");
                _mInvalidPartNumbers.Add("VER CODIGO2280");
                _mInvalidPartNumbers.Add("VER CODIGO2345");
                _mInvalidPartNumbers.Add("VER CODIGO2443");
                _mInvalidPartNumbers.Add("VER CODIGO2456");
                _mInvalidPartNumbers.Add("VER CODIGO2564");
                _mInvalidPartNumbers.Add("VER CODIGO2582");
                _mInvalidPartNumbers.Add("VER CODIGO2627");
                _mInvalidPartNumbers.Add("VER CODIGO2628");
                _mInvalidPartNumbers.Add("VER CODIGO2675");
                _mInvalidPartNumbers.Add("VER CODIGO2680");
                _mInvalidPartNumbers.Add("VER CODIGO2853");
                _mInvalidPartNumbers.Add("VER CODIGO2859");
                _mInvalidPartNumbers.Add("VER CODIGO2863");
                _mInvalidPartNumbers.Add("VER CODIGO2989");
                _mInvalidPartNumbers.Add("VER CODIGO3011");
                _mInvalidPartNumbers.Add("VER CODIGO3170");
                _mInvalidPartNumbers.Add("VER CODIGO3270");
                _mInvalidPartNumbers.Add("VER CODIGO3479");
                _mInvalidPartNumbers.Add("VER CODIGO3489");
                _mInvalidPartNumbers.Add("VER CODIGO3490");
                _mInvalidPartNumbers.Add("VER CODIGO3492");
                _mInvalidPartNumbers.Add("VER CODIGO3685");
                _mInvalidPartNumbers.Add("VER CODIGO3867");
                _mInvalidPartNumbers.Add("VER CODIGO3868");
                _mInvalidPartNumbers.Add("VER CODIGO3872");
                _mInvalidPartNumbers.Add("VER CODIGO3900");
                _mInvalidPartNumbers.Add("VER CODIGO4101");
                _mInvalidPartNumbers.Add("VER CODIGO4102");
                _mInvalidPartNumbers.Add("VER CODIGO4345");
                _mInvalidPartNumbers.Add("VER CODIGO4366");
                _mInvalidPartNumbers.Add("VER CODIGO4400");
                _mInvalidPartNumbers.Add("VER CODIGO4407");
                _mInvalidPartNumbers.Add("VER CODIGO4455");
                _mInvalidPartNumbers.Add("VER CODIGO4835");
                _mInvalidPartNumbers.Add("VER CODIGO4837");
                _mInvalidPartNumbers.Add("VER CODIGO4845");
                _mInvalidPartNumbers.Add("VER CODIGO4915");
                _mInvalidPartNumbers.Add("VER CODIGO4923");
                _mInvalidPartNumbers.Add("VER CODIGO4941");
                _mInvalidPartNumbers.Add("VER CODIGO4942");
                _mInvalidPartNumbers.Add("VER CODIGO5072");
                _mInvalidPartNumbers.Add("VER CODIGO5286");
                _mInvalidPartNumbers.Add("VER CODIGO5290");
                _mInvalidPartNumbers.Add("VER CODIGO5901");
                _mInvalidPartNumbers.Add("VER CODIGO6989");
                _mInvalidPartNumbers.Add("VER CODIGO7013");
                _mInvalidPartNumbers.Add("VER CODIGO7014");
                _mInvalidPartNumbers.Add("VER CODIGO7033");
                _mInvalidPartNumbers.Add("VER CODIGO7034");
                _mInvalidPartNumbers.Add("VER CODIGO7035");
                _mInvalidPartNumbers.Add("VER CODIGO7037");
                _mInvalidPartNumbers.Add("VER CODIGO7038");
                _mInvalidPartNumbers.Add("VER CODIGO7043");
                _mInvalidPartNumbers.Add("VER CODIGO7044");
                _mInvalidPartNumbers.Add("VER CODIGO7047");
                _mInvalidPartNumbers.Add("VER CODIGO7048");
                _mInvalidPartNumbers.Add("VER CODIGO7049");
                _mInvalidPartNumbers.Add("VER CODIGO7144");
                _mInvalidPartNumbers.Add("VER CODIGO7147");
                _mInvalidPartNumbers.Add("VER CODIGO7148");
                _mInvalidPartNumbers.Add("VER CODIGO7165");
                _mInvalidPartNumbers.Add("VER CODIGO7209");
                _mInvalidPartNumbers.Add("VER CODIGO7211");
                _mInvalidPartNumbers.Add("VER CODIGO7244");
                _mInvalidPartNumbers.Add("VER CODIGO7249");
                _mInvalidPartNumbers.Add("VER CODIGO7300");
                _mInvalidPartNumbers.Add("VER CODIGO7415");
                _mInvalidPartNumbers.Add("VER CODIGO7423");
                _mInvalidPartNumbers.Add("VER CODIGO7461");
                _mInvalidPartNumbers.Add("VER CODIGO7575");
                _mInvalidPartNumbers.Add("VER CODIGO7761");
                _mInvalidPartNumbers.Add("VER CODIGO7773");
                _mInvalidPartNumbers.Add("VER CODIGO7789");
                _mInvalidPartNumbers.Add("VER CODIGO7790");
                _mInvalidPartNumbers.Add("VER CODIGO7813");
                _mInvalidPartNumbers.Add("VER CODIGO7900");
                _mInvalidPartNumbers.Add("VER CODIGO7905");
                _mInvalidPartNumbers.Add("VER CODIGO8155");
                _mInvalidPartNumbers.Add("VER CODIGO8263");
                _mInvalidPartNumbers.Add("VER CODIGO8331");
                _mInvalidPartNumbers.Add("VER CODIGO8393");
                _mInvalidPartNumbers.Add("VER CODIGO8411");
                _mInvalidPartNumbers.Add("VER CODIGO8425");
                _mInvalidPartNumbers.Add("VER CODIGO8501");
                _mInvalidPartNumbers.Add("VER CODIGO8502");
                _mInvalidPartNumbers.Add("VER CODIGO8551");
                _mInvalidPartNumbers.Add("VER CODIGO8552");
                _mInvalidPartNumbers.Add("VER CODIGO8553");
                _mInvalidPartNumbers.Add("VER CODIGO8554");
                _mInvalidPartNumbers.Add("VER CODIGO8569");
                _mInvalidPartNumbers.Add("VER CODIGO8617");
                _mInvalidPartNumbers.Add("VER CODIGO8720");
                _mInvalidPartNumbers.Add("VER CODIGO8744");
                _mInvalidPartNumbers.Add("VER CODIGO8801");
                _mInvalidPartNumbers.Add("VER CODIGO8819");
                _mInvalidPartNumbers.Add("VER CODIGO8823");
                _mInvalidPartNumbers.Add("VER CODIGO8833");
                _mInvalidPartNumbers.Add("VER CODIGO8839");
                _mInvalidPartNumbers.Add("VER CODIGO8851");
                _mInvalidPartNumbers.Add("VER CODIGO8852");
                _mInvalidPartNumbers.Add("VER CODIGO8863");
                _mInvalidPartNumbers.Add("VER CODIGO8865");
                _mInvalidPartNumbers.Add("VER CODIGO8933");
                _mInvalidPartNumbers.Add("VER CODIGO8970");
                _mInvalidPartNumbers.Add("VER CODIGO8973");
                _mInvalidPartNumbers.Add("VER CODIGO9030");
                _mInvalidPartNumbers.Add("VER CODIGO9032");
                _mInvalidPartNumbers.Add("VER CODIGO9121");
                _mInvalidPartNumbers.Add("VER CODIGO9122");
                _mInvalidPartNumbers.Add("VER CODIGO9123");
                _mInvalidPartNumbers.Add("VER CODIGO9124");
                _mInvalidPartNumbers.Add("VER CODIGO9183");
                _mInvalidPartNumbers.Add("VER CODIGO9193");
                _mInvalidPartNumbers.Add("VER CODIGO9199");
                _mInvalidPartNumbers.Add("VER CODIGO9261");
                _mInvalidPartNumbers.Add("VER CODIGO9557");
                _mInvalidPartNumbers.Add("VER CODIGO9558");
                _mInvalidPartNumbers.Add("VER CODIGO9559");
                _mInvalidPartNumbers.Add("VER CODIGO9560");
                _mInvalidPartNumbers.Add("VER CODIGO9593");
                _mInvalidPartNumbers.Add("VER CODIGO9667");
                _mInvalidPartNumbers.Add("VER DESPIECE");
                // Each numbered variant is a whole entry. The number is part of the compared
                // string and is never parsed.
                _mInvalidPartNumbers.Add("VER E 0140");
                _mInvalidPartNumbers.Add("VER E 0149");
                _mInvalidPartNumbers.Add("VER E 0251");
                _mInvalidPartNumbers.Add("VER E 0305");
                _mInvalidPartNumbers.Add("VER E 0344");
                _mInvalidPartNumbers.Add("VER E 0351");
                _mInvalidPartNumbers.Add("VER E 0353");
                _mInvalidPartNumbers.Add("VER E 0355");
                _mInvalidPartNumbers.Add("VER E 0364");
                _mInvalidPartNumbers.Add("VER E 0377");
                _mInvalidPartNumbers.Add("VER E 0392");
                _mInvalidPartNumbers.Add("VER E 0433");
                _mInvalidPartNumbers.Add("VER E 0437");
                _mInvalidPartNumbers.Add("VER E 0445");
                _mInvalidPartNumbers.Add("VER E 0487");
                _mInvalidPartNumbers.Add("VER E 0549");
                _mInvalidPartNumbers.Add("VER E 0561");
                _mInvalidPartNumbers.Add("VER E 0562");
                _mInvalidPartNumbers.Add("VER E 0703");
                _mInvalidPartNumbers.Add("VER E 0737");
                _mInvalidPartNumbers.Add("VER E 0741");
                _mInvalidPartNumbers.Add("VER E 0742");
                _mInvalidPartNumbers.Add("VER E 0757");
                _mInvalidPartNumbers.Add("VER E 0761");
                _mInvalidPartNumbers.Add("VER E 0865");
                _mInvalidPartNumbers.Add("VER E 0886");
                _mInvalidPartNumbers.Add("VER E 0890");
                _mInvalidPartNumbers.Add("VER E 0891");
                _mInvalidPartNumbers.Add("VER E 0892");
                _mInvalidPartNumbers.Add("VER E 0897");
                _mInvalidPartNumbers.Add("VER E 0902");
                _mInvalidPartNumbers.Add("VER E 1310");
                _mInvalidPartNumbers.Add("VER E 1401");
                _mInvalidPartNumbers.Add("VER E 1459");
                _mInvalidPartNumbers.Add("VER E 1563");
                _mInvalidPartNumbers.Add("VER E 1630");
                _mInvalidPartNumbers.Add("VER E 1645");
                _mInvalidPartNumbers.Add("VER E 1660");
                _mInvalidPartNumbers.Add("VER E 1661");
                _mInvalidPartNumbers.Add("VER E 1681");
                _mInvalidPartNumbers.Add("VER E 1682");
                _mInvalidPartNumbers.Add("VER E 1683");
                _mInvalidPartNumbers.Add("VER E 1686");
                _mInvalidPartNumbers.Add("VER E 1733");
                _mInvalidPartNumbers.Add("VER E 1737");
                _mInvalidPartNumbers.Add("VER E 1738");
                _mInvalidPartNumbers.Add("VER E 1742");
                _mInvalidPartNumbers.Add("VER E 1747");
                _mInvalidPartNumbers.Add("VER E 1749");
                _mInvalidPartNumbers.Add("VER E 1750");
                _mInvalidPartNumbers.Add("VER E 1751");
                _mInvalidPartNumbers.Add("VER E 1824");
                _mInvalidPartNumbers.Add("VER E 1826");
                _mInvalidPartNumbers.Add("VER E 1981");
                _mInvalidPartNumbers.Add("VER E 1982");
                _mInvalidPartNumbers.Add("VER E 1989");
                _mInvalidPartNumbers.Add("VER E 1990");
                _mInvalidPartNumbers.Add("VER E 2029");
                _mInvalidPartNumbers.Add("VER E 2030");
                _mInvalidPartNumbers.Add("VER E 2147");
                _mInvalidPartNumbers.Add("VER E 2160");
                _mInvalidPartNumbers.Add("VER E 2174");
                _mInvalidPartNumbers.Add("VER E 2196");
                _mInvalidPartNumbers.Add("VER E 2215");
                _mInvalidPartNumbers.Add("VER E 2216");
                _mInvalidPartNumbers.Add("VER E 2220");
                _mInvalidPartNumbers.Add("VER E 2247");
                _mInvalidPartNumbers.Add("VER E 2377");
                _mInvalidPartNumbers.Add("VER E 2378");
                _mInvalidPartNumbers.Add("VER E 2477");
                _mInvalidPartNumbers.Add("VER E 2498");
                _mInvalidPartNumbers.Add("VER E 2499");
                _mInvalidPartNumbers.Add("VER E 2500");
                _mInvalidPartNumbers.Add("VER E 2672");
                _mInvalidPartNumbers.Add("VER E 2675");
                _mInvalidPartNumbers.Add("VER E 2676");
                _mInvalidPartNumbers.Add("VER E 2679");
                _mInvalidPartNumbers.Add("VER E 2683");
                _mInvalidPartNumbers.Add("VER E 2688");
                _mInvalidPartNumbers.Add("VER E 2983");
                _mInvalidPartNumbers.Add("VER E 3151");
                _mInvalidPartNumbers.Add("VER E 3281");
                _mInvalidPartNumbers.Add("VER E 3282");
                _mInvalidPartNumbers.Add("VER E 3479");
                _mInvalidPartNumbers.Add("VER E 3491");
                _mInvalidPartNumbers.Add("VER E 3492");
                _mInvalidPartNumbers.Add("VER E 3686");
                _mInvalidPartNumbers.Add("VER E 3687");
                _mInvalidPartNumbers.Add("VER E 3783");
                _mInvalidPartNumbers.Add("VER E 3784");
                _mInvalidPartNumbers.Add("VER E 3917");
                _mInvalidPartNumbers.Add("VER E 4067");
                _mInvalidPartNumbers.Add("VER E 4339");
                _mInvalidPartNumbers.Add("VER E 4355");
                _mInvalidPartNumbers.Add("VER E 4455");
                _mInvalidPartNumbers.Add("VER E 4507");
                _mInvalidPartNumbers.Add("VER E 4508");
                _mInvalidPartNumbers.Add("VER E 4509");
                _mInvalidPartNumbers.Add("VER E 4510");
                _mInvalidPartNumbers.Add("VER E 4563");
                _mInvalidPartNumbers.Add("VER E 4564");
                _mInvalidPartNumbers.Add("VER E 4571");
                _mInvalidPartNumbers.Add("VER E 4572");
                _mInvalidPartNumbers.Add("VER E 4685");
                _mInvalidPartNumbers.Add("VER E 4727");
                _mInvalidPartNumbers.Add("VER E 4728");
                _mInvalidPartNumbers.Add("VER E 4797");
                _mInvalidPartNumbers.Add("VER E 4798");
                _mInvalidPartNumbers.Add("VER E 4955");
                _mInvalidPartNumbers.Add("VER E 4958");
                _mInvalidPartNumbers.Add("VER E 5279");
                _mInvalidPartNumbers.Add("VER E 5671");
                _mInvalidPartNumbers.Add("VER E 5672");
                _mInvalidPartNumbers.Add("VER E 5901");
                _mInvalidPartNumbers.Add("VER E 7035");
                _mInvalidPartNumbers.Add("VER E 7036");
                _mInvalidPartNumbers.Add("VER E 7206");
                _mInvalidPartNumbers.Add("VER E 7235");
                _mInvalidPartNumbers.Add("VER E 7300");
                _mInvalidPartNumbers.Add("VER E 7327");
                _mInvalidPartNumbers.Add("VER E 7413");
                _mInvalidPartNumbers.Add("VER E 7417");
                _mInvalidPartNumbers.Add("VER E 7419");
                _mInvalidPartNumbers.Add("VER E 7445");
                _mInvalidPartNumbers.Add("VER E 7515");
                _mInvalidPartNumbers.Add("VER E 7566");
                _mInvalidPartNumbers.Add("VER E 7813");
                _mInvalidPartNumbers.Add("VER E 7880");
                _mInvalidPartNumbers.Add("VER E 7900");
                _mInvalidPartNumbers.Add("VER E 7905");
                _mInvalidPartNumbers.Add("VER E 8041");
                _mInvalidPartNumbers.Add("VER E 8175");
                _mInvalidPartNumbers.Add("VER E 8263");
                _mInvalidPartNumbers.Add("VER E 8331");
                _mInvalidPartNumbers.Add("VER E 8391");
                _mInvalidPartNumbers.Add("VER E 8411");
                _mInvalidPartNumbers.Add("VER E 8412");
                _mInvalidPartNumbers.Add("VER E 8501");
                _mInvalidPartNumbers.Add("VER E 8581");
                _mInvalidPartNumbers.Add("VER E 8681");
                _mInvalidPartNumbers.Add("VER E 8682");
                _mInvalidPartNumbers.Add("VER E 8683");
                _mInvalidPartNumbers.Add("VER E 8684");
                _mInvalidPartNumbers.Add("VER E 8685");
                _mInvalidPartNumbers.Add("VER E 8686");
                _mInvalidPartNumbers.Add("VER E 8720");
                _mInvalidPartNumbers.Add("VER E 8721");
                _mInvalidPartNumbers.Add("VER E 8815");
                _mInvalidPartNumbers.Add("VER E 8820");
                _mInvalidPartNumbers.Add("VER E 8821");
                _mInvalidPartNumbers.Add("VER E 8851");
                _mInvalidPartNumbers.Add("VER E 8852");
                _mInvalidPartNumbers.Add("VER E 8970");
                _mInvalidPartNumbers.Add("VER E 8971");
                _mInvalidPartNumbers.Add("VER E 8973");
                _mInvalidPartNumbers.Add("VER E 8976");
                _mInvalidPartNumbers.Add("VER E 9159");
                _mInvalidPartNumbers.Add("VER E 9160");
                _mInvalidPartNumbers.Add("VER E 9265");
                _mInvalidPartNumbers.Add("VER E 9266");
                _mInvalidPartNumbers.Add("VER E 9283");
                _mInvalidPartNumbers.Add("VER E 9284");
                _mInvalidPartNumbers.Add("VER E 9421");
                _mInvalidPartNumbers.Add("VER E 9423");
                _mInvalidPartNumbers.Add("VER E 9475");
                _mInvalidPartNumbers.Add("VER E 9482");
                _mInvalidPartNumbers.Add("VER E 9587");
                _mInvalidPartNumbers.Add("VER E 9601");
                _mInvalidPartNumbers.Add("VER E 9602");
                _mInvalidPartNumbers.Add("VER E EINZELTEILE");
                _mInvalidPartNumbers.Add("VER E FOLGENDE POS");
                _mInvalidPartNumbers.Add("VER E LTNR 2504");
                _mInvalidPartNumbers.Add("VER JUEGO E");
                _mInvalidPartNumbers.Add("VER LEIT NR 9195");
                _mInvalidPartNumbers.Add("VER LEIT NR 9196");
                _mInvalidPartNumbers.Add("VER LEIT-NR 1579");
                _mInvalidPartNumbers.Add("VER PIEZAS INDIV.");
                _mInvalidPartNumbers.Add("VER POSIC. E 3509");
                _mInvalidPartNumbers.Add("VER POSIC. E 3510");
                _mInvalidPartNumbers.Add("VER POSIC.SIGUIENT");
                _mInvalidPartNumbers.Add("VER SERIE 0743");
                _mInvalidPartNumbers.Add("VER SERIE 0744");
                _mInvalidPartNumbers.Add("VER SERIE 0759");
                _mInvalidPartNumbers.Add("VER SERIE 0760");
                _mInvalidPartNumbers.Add("VERIF. (VAS 5200)");
                _mInvalidPartNumbers.Add("VERIF./CODIFICAR");
                _mInvalidPartNumbers.Add("VERIF.C/ALINEACION");
                _mInvalidPartNumbers.Add("VERIF.C/TEST CORTO");
                _mInvalidPartNumbers.Add("VERIF.CON BANCO");
                _mInvalidPartNumbers.Add("VERIF.DIRECCION");
                _mInvalidPartNumbers.Add("VERIF.GEOMETRIA");
                _mInvalidPartNumbers.Add("VERIF.OPTICAMENTE");
                _mInvalidPartNumbers.Add("VERIF.PRES.ACEITE");
                _mInvalidPartNumbers.Add("VERIF.PUERT.CORRED");
                _mInvalidPartNumbers.Add("VERIF.S/ALINEACION");
                _mInvalidPartNumbers.Add("VERIF.SIN BANCO");
                _mInvalidPartNumbers.Add("VERIF.SIN TEST");
                _mInvalidPartNumbers.Add("VERIF.VAS 5051B");
                _mInvalidPartNumbers.Add("VERIFIC(BASCULADO)");
                _mInvalidPartNumbers.Add("VERIFICAC.ESPECIAL");
                _mInvalidPartNumbers.Add("VERIFICADOR");
                _mInvalidPartNumbers.Add("VERIFICAR");
                _mInvalidPartNumbers.Add("VERIFICAR ACCIONAM");
                _mInvalidPartNumbers.Add("VERIFICAR AJUSTE");
                _mInvalidPartNumbers.Add("VERIFICAR C/FRENOM");
                _mInvalidPartNumbers.Add("VERIFICAR C/TESTER");
                _mInvalidPartNumbers.Add("VERIFICAR FUNCION");
                _mInvalidPartNumbers.Add("VERIFICAR SIN ALIN");
                _mInvalidPartNumbers.Add("VERIFICAR/AJUSTAR");
                _mInvalidPartNumbers.Add("VERIFICAR/ALINEAR");
                _mInvalidPartNumbers.Add("VERM MIT EINST");
                _mInvalidPartNumbers.Add("VERMESSEN");
                _mInvalidPartNumbers.Add("VERSCHLUSS");
                _mInvalidPartNumbers.Add("VERSTAERKUNG H U L");
                _mInvalidPartNumbers.Add("VERSTAERKUNG H U R");
                _mInvalidPartNumbers.Add("VINTAGEPARTS");
                _mInvalidPartNumbers.Add("VORBAU");
                _mInvalidPartNumbers.Add("VORDERACHSWELLE L");
                _mInvalidPartNumbers.Add("VORDERACHSWELLE R");
                _mInvalidPartNumbers.Add("WARTUNG");
                _mInvalidPartNumbers.Add("WASSERPUMPE");
                _mInvalidPartNumbers.Add("WINKELGETRIEBE");
                _mInvalidPartNumbers.Add("YAEHA CD000");
                _mInvalidPartNumbers.Add("YHEHA CD40J");
                _mInvalidPartNumbers.Add("YHEHA JG00J");
                _mInvalidPartNumbers.Add("YHEHM CD000");
                _mInvalidPartNumbers.Add("YHEHM CD40J");
                _mInvalidPartNumbers.Add("YHEHM CF40A");
                _mInvalidPartNumbers.Add("YHEHM JG00J");
                // Dotted and undotted spellings are distinct entries. This one does not match the
                // undotted form, which is listed separately further down.
                _mInvalidPartNumbers.Add("Z.P.");
                _mInvalidPartNumbers.Add("ZERL/ZUS");
                _mInvalidPartNumbers.Add("ZERL/ZUS (AUSGEB)");
                _mInvalidPartNumbers.Add("ZONA D O ABCD");
                _mInvalidPartNumbers.Add("ZONA DE O BCD");
                _mInvalidPartNumbers.Add("ZONA DEL.DESCUB.");
                _mInvalidPartNumbers.Add("ZONA E");
                _mInvalidPartNumbers.Add("ZONE B");
                _mInvalidPartNumbers.Add("ZONE CD O BCD");
                _mInvalidPartNumbers.Add("ZONE D");
                _mInvalidPartNumbers.Add("ZONE F");
                _mInvalidPartNumbers.Add("ZP");
                _mInvalidPartNumbers.Add("ZUSATZARBEIT");
                _mInvalidPartNumbers.Add("Z-Z");
                // The last entry. After it the list is complete, and the null check at the top
                // keeps it from being built again.
                _mInvalidPartNumbers.Add("Z-Z AUSGEBAUT");
            }
        }

        /// <summary>
        /// Returns false when the trimmed part number is an entry of _mInvalidPartNumbers, and true
        /// otherwise, including for null. Any exception is traced and turns the answer into false.
        /// Validate reads that as a listed part number and excludes the part.
        /// </summary>
        private bool IsAValidPartNumber(string partNumber)
        {
            bool isValid = true;
            try
            {
                // A null part number counts as valid without consulting the list. Validate checks
                // for null before calling, so from there this path is not taken.
                if (partNumber == null) return true;

                // Only the argument is trimmed; entries are stored as written. Example: "  SN "
                // trims to "SN" and matches, while "sn" does not, because the comparison is
                // case-sensitive.
                if (_mInvalidPartNumbers.Contains(partNumber.Trim()))
                    isValid = false;
                else
                    isValid = true;
            }
            catch (Exception ex)
            {
                // With a non-null argument, the call here that can fail is Contains on a null
                // list, which happens when SetInvalidPartNumbers has not run. The exception
                // message is passed to AxTrace.Trace.
                AxTrace.Trace(ex.Message);
                // An error makes the part number count as listed, so the part is excluded rather
                // than checked for a TotCode.
                isValid = false;
            }

            return isValid;
        }
    }
}
