/*
 * Replaces a body-style token inside a rule text with a readable body style taken from the
 * assessment's damage estimate. Substitute reads the Model associated with the DamageEstimate and
 * follows one of two paths. For a MACEModel it maps the two-letter BodyCode to a fixed name. For a
 * FullModel it looks up, in each Normal calculation, the ModelOption whose Code equals the model's
 * DoorsCode. When there is no damage estimate, or the model is of neither kind, the token is
 * simply removed from the text.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// Summary description for BodyStyleRuleParameter.
    /// </summary>
    public class BodyStyleRuleParameter : RuleParameter
    {
        ///<summary>
        ///FAssessmentDocument
        ///</summary>
        protected EntityDocument FAssessmentDocument;

        /// <summary>
        /// The token text searched for in sParameter; it is also the first argument given to the
        /// base constructor.
        /// </summary>
        protected string FBodyStyle;


        /// <summary>
        /// Only the document reference is kept here; Substitute reads its Root on every call, so
        /// changes made to the document after construction show in later results.
        /// </summary>
        public BodyStyleRuleParameter(string sBodyStyle, EntityDocument AssessmentDocument)
            : base(sBodyStyle, "Body Style Description")
        {
            FAssessmentDocument = AssessmentDocument;
            FBodyStyle = sBodyStyle;
        }


        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            DocumentEntity assessment = FAssessmentDocument.Root;
            // Default result: the input with every occurrence of the token removed, e.g. "Style:
            // TOKEN" with token "TOKEN" becomes "Style: ". It is returned as is when no damage
            // estimate is linked or the model is of another type.
            string _bodyStyle = sParameter.Replace(FBodyStyle, "");

            if (assessment.Associated["DamageEstimate"].AsObject != null)
            {
                // The associated object is cast to DamageEstimate and then to DocumentEntity to
                // reach its Associated collection. A non-Model object under "Model" makes the cast
                // throw, while a null Model fails both type tests below and keeps the default.
                Model _model = (Model)((DocumentEntity)((Garvidor.Enterprise.Entities.DamageEstimate)assessment.Associated["DamageEstimate"].AsObject)).Associated["Model"].AsObject;

                // convert bodystyle charcode to string according to the model type


                if (_model is MACEModel)
                {

                    if (((MACEModel)_model).BodyCode != null)
                    {

                        string _bodyCode = ((MACEModel)_model).BodyCode;

                        // The code is upper-cased first, so "ta" and "TA" both give "Cabriolet".
                        switch (_bodyCode.ToUpper())
                        {
                            case "TA":
                                _bodyStyle = "Cabriolet";
                                break;

                            case "TD":
                                _bodyStyle = "Estate";
                                break;
                            case "TE":
                                _bodyStyle = "Hatchback";
                                break;
                            case "TH":
                                _bodyStyle = "Coupe";
                                break;
                            case "TJ":
                                _bodyStyle = "Saloon";
                                break;
                            case "UA":
                                _bodyStyle = "Light Van";
                                break;
                            case "UB":
                                _bodyStyle = "PickUp";
                                break;
                            case "UC":
                                _bodyStyle = "Panel Van";
                                break;
                            case "UD":
                                _bodyStyle = "Chassis Cab";
                                break;
                            case "UE":
                                _bodyStyle = "Tractor Unit";
                                break;
                            case "UF":
                                _bodyStyle = "TU & Sleeper Cab";
                                break;
                            case "UG":
                                _bodyStyle = "Trailer";
                                break;
                            case "UH":
                                _bodyStyle = "Tipper";
                                break;
                            case "UI":
                                _bodyStyle = "Rigit";
                                break;
                            case "UJ":
                                _bodyStyle = "Dropside";
                                break;
                            case "UK":
                                _bodyStyle = "Flatbed";
                                break;
                            case "UL":
                                _bodyStyle = "Tanker";
                                break;
                            case "UM":
                                _bodyStyle = "Caravan";
                                break;
                            case "VA":
                                _bodyStyle = "Moped";
                                break;
                            case "VB":
                                _bodyStyle = "Scooter";
                                break;
                            case "VC":
                                _bodyStyle = "Off Road";
                                break;
                            case "VD":
                                _bodyStyle = "Tricycle";
                                break;
                            case "VE":
                                _bodyStyle = "Motor Cycle";
                                break;
                            case "VF":
                                _bodyStyle = "M.Cycle & Sidecar";
                                break;
                            // Any other code is reported with its upper-cased value, e.g. "xz"
                            // gives "Unknown: XZ".
                            default:
                                _bodyStyle = "Unknown: " + _bodyCode.ToUpper();
                                break;
                        }
                    }
                    else
                    {
                        // A MACE model without a BodyCode still yields text, "Unknown", rather
                        // than an empty replacement.
                        _bodyStyle = "Unknown";
                    }
                    // Only the token is swapped, so text around it in sParameter is kept; the
                    // mapped name held in _bodyStyle is replaced by the full substituted string.
                    _bodyStyle = sParameter.Replace(FBodyStyle, _bodyStyle);
                }
                else if (_model is FullModel)
                {
                    // Every Calculation of the damage estimate is scanned below, not just the
                    // first.
                    EntityList _calculations = ((DocumentEntity)((Garvidor.Enterprise.Entities.DamageEstimate)assessment.Associated["DamageEstimate"].AsObject)).Associated["Calculation"].AsList;
                    string _doorsCode = "";
                    Garvidor.Enterprise.Entities.FullModel _fullModel = _model as Garvidor.Enterprise.Entities.FullModel;
                    // The raw attribute is checked before DoorsCode is read, so a model with no
                    // doors value keeps _doorsCode empty and matches no option.
                    if (_fullModel.Attributes["DoorsCode"].Value != null)
                    {
                        _doorsCode =
                            _fullModel.DoorsCode;
                    }
                    // Each Normal calculation overwrites _bodyStyle, so with several Normal
                    // calculations the last one decides; if none is Normal, the default from above
                    // stays.
                    foreach (Calculation _calculation in _calculations)
                    {
                        if (_calculation.CalculationType == CalculationTypeEnum.Normal)
                        {
                            EntityList _modeloptions =
                                ((DocumentEntity)(_calculation as Garvidor.Enterprise.Entities.Calculation)).Associated[
                                    "ModelOption"].AsList;
                            // An option's Text is used only when the list has entries, the doors
                            // code is neither empty nor "--", and an option with that Code exists;
                            // otherwise the token is removed.
                            if (_modeloptions != null && _modeloptions.Count>0 && _doorsCode!="" && _doorsCode!="--" && _modeloptions["Code", _doorsCode]!=null)
                                _bodyStyle = sParameter.Replace(FBodyStyle, ((ModelOption)_modeloptions["Code", _doorsCode]).Text);
                            else
                            {
                                _bodyStyle = sParameter.Replace(FBodyStyle, "");
                            }
                        }

                    }
                }

            }

            return _bodyStyle;
        }



    }
}
