/*
 * Carries manufacturer, model and submodel strings together with VINMODELOPTIONS, an untyped
 * System.Array whose element type is set only by what the sender assigns.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Members go out alphabetically because none sets Order: MANUFACTURER, MODEL, SUBMODEL,
    /// VINMODELOPTIONS.
    /// </summary>
    [DataContract]
    public class SoltarexAxVIN
    {
        Array FVINModelOptions;
        [DataMember]
        public Array VINMODELOPTIONS
        {
            get { return FVINModelOptions; }
            set { FVINModelOptions = value; }
        }

        string Fmanufacturer;
        [DataMember]
        public string MANUFACTURER
        {
            get { return Fmanufacturer; }
            set { Fmanufacturer = value; }
        }

        string Fmodel;
        [DataMember]
        public string MODEL
        {
            get { return Fmodel; }
            set { Fmodel = value; }
        }

        string Fsubmodel;
        [DataMember]
        public string SUBMODEL
        {
            get { return Fsubmodel; }
            set { Fsubmodel = value; }
        }
    }
}
