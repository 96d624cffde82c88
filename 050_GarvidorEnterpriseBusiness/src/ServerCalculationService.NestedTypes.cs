/*
 * Declares helper types and shared static state for the partial ServerCalculationService class: a
 * configuration holder, a reference-kind enum, a counter and flag pair, two small value carriers,
 * and a static table of composite codes with integer values. The types and table are nested or
 * static members of the class, so its other parts can use them without an instance.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common;
using Garvidor.Architectural.Services.Ticketing.TicketingProviders;
using Garvidor.Common.BaseContracts;
using static Garvidor.Enterprise.Mappers.Output90Mapper;
using Garvidor.Persistence.OraclePersistence;
using Garvidor.CyriNia.Persistence;
using Garvidor.CyriNia.Entities;
using Garvidor.Enterprise.Features;
using System.Resources;
using CommonTools;
using Garvidor.Common;
using System.Xml.Serialization;
using static Garvidor.Enterprise.Architectural.DocumentCommands;
using static Garvidor.Enterprise.Architectural.EventLogger;
using static Garvidor.Enterprise.Business.UserServices;
using Newtonsoft.Json;
using System.Windows;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using TicketingService = Garvidor.Architectural.Services.Ticketing;

namespace Garvidor.Enterprise.Business
{
    public partial class ServerCalculationService : CalculationService
    {
        #region Variables

        /// <summary>
        /// Plain holder with public get/set properties and no constructor logic, so H and P stay
        /// null until a caller assigns them.
        /// </summary>
        private class DamageTypeConfig
        {
            public List<double> H { get; set; }
            public List<int> P { get; set; }
            public String T { get; set; }
        }

        /// <summary>
        /// The first member is set to 0 and the rest follow in declaration order, so the values run
        /// from 0 to 3; reordering members changes the numbers any stored or compared values rely
        /// on.
        /// </summary>
        private enum ReferenceEnum
        {
            GeneralReference = 0,
            DiscountReference,
            InpartReference,
            ConvenioReference
        };

        /// <summary>
        /// Static, so one count is shared by every instance of the service in the process; it
        /// starts at zero.
        /// </summary>
        private static int m_estimorphFailureCount = 0;
        /// <summary>
        /// Volatile, so a write on one thread is seen by reads on other threads without stale
        /// caching.
        /// </summary>
        private static volatile bool m_estimorphFailLogged = false;

        /// <summary>
        /// Pairs an integer guide number with a mutation code as public mutable fields.
        /// </summary>
        public class BrcItem
        {
            public int guideNumber;
            public String mutationCode;

            /// <summary>
            /// Copies both arguments as given, with no check, so a null mutationCode is stored as
            /// null.
            /// </summary>
            public BrcItem(int guideNumber, String mutationCode)
            {
                this.guideNumber = guideNumber;
                this.mutationCode = mutationCode;
            }

        }

        /// <summary>
        /// Carries one composite code string and its integer value as public mutable fields.
        /// </summary>
        public class ComplexMutationComposite
        {
            public string mutCompositeCode;
            public int mutCompositeValue;

            public ComplexMutationComposite(string mCompositeCode, int mCompositeValue)
            {
                mutCompositeCode = mCompositeCode;
                mutCompositeValue = mCompositeValue;
            }
        }
		
		 #endregion

         /// <summary>
         /// Lookup table in which each code appears once. S1 to S9 map to 1 through 9, and NC, FO
         /// and ES map to 99, 98 and 97. A code made of a digit and N, F or E maps to that digit
         /// times 99, 98 or 97, so 3N gives 297 and 4E gives 388.
         /// </summary>
         private static ComplexMutationComposite[] complexMutationsComposites = { new ComplexMutationComposite("S1", 1),
                                        new ComplexMutationComposite("S2", 2),
                                        new ComplexMutationComposite("S3", 3),
                                        new ComplexMutationComposite("S4", 4),
                                        new ComplexMutationComposite("S5", 5),
                                        new ComplexMutationComposite("S6", 6),
                                        new ComplexMutationComposite("S7", 7),
                                        new ComplexMutationComposite("S8", 8),
                                        new ComplexMutationComposite("S9", 9),
										new ComplexMutationComposite("NC", 99),
										new ComplexMutationComposite("FO", 98),
										new ComplexMutationComposite("ES", 97),
                                        new ComplexMutationComposite("2N", 2*99),
                                        new ComplexMutationComposite("2F", 2*98),
                                        new ComplexMutationComposite("3N", 3*99),
                                        new ComplexMutationComposite("3F", 3*98),
                                        new ComplexMutationComposite("4N", 4*99),
                                        new ComplexMutationComposite("4F", 4*98),
                                        new ComplexMutationComposite("4E", 4*97),
                                        new ComplexMutationComposite("5N", 5*99),
                                        new ComplexMutationComposite("5F", 5*98),
                                        new ComplexMutationComposite("6N", 6*99),
                                        new ComplexMutationComposite("6F", 6*98),
                                        new ComplexMutationComposite("7N", 7*99),
                                        new ComplexMutationComposite("7F", 7*98),
                                        new ComplexMutationComposite("8N", 8*99),
                                        new ComplexMutationComposite("8F", 8*98),
                                        new ComplexMutationComposite("9N", 9*99),
                                        new ComplexMutationComposite("9F", 9*98)
        };

    }
}
