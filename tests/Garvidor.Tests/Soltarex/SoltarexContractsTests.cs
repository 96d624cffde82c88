using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Soltarex.Contracts.DataContracts;
using Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary;
using Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.MessageContracts;
using Garvidor.Soltarex.Contracts.ServiceContracts;
using Xunit;

namespace Garvidor.Tests.Soltarex
{
    // The messages of ISoltaRexManagementService.SoltarexCreateCase and of ISoltaRexBridgeService's GetAll* as WCF
    // sends them: SOAP 1.1 text through the operation's own actions, bodies and declared faults.
    public class SoltarexContractsTests
    {
        private static readonly OperationDescription CreateCase =
            ContractDescription.GetContract(typeof(ISoltaRexManagementService)).Operations.Find("SoltarexCreateCase");

        private static readonly MessageEncoder Encoder =
            new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8).CreateMessageEncoderFactory().Encoder;

        private static Message OverTheWire(Message message)
        {
            MemoryStream wire = new MemoryStream();
            Encoder.WriteMessage(message, wire);
            wire.Position = 0;
            return Encoder.ReadMessage(wire, int.MaxValue);
        }

        private static T RoundTrip<T>(T body, MessageDirection direction, OperationDescription operation = null)
        {
            MessageDescription description = (operation ?? CreateCase).Messages.First(m => m.Direction == direction);
            TypedMessageConverter converter = TypedMessageConverter.Create(typeof(T), description.Action);
            return (T)converter.FromMessage(OverTheWire(converter.ToMessage(body, MessageVersion.Soap11)));
        }

        [Fact]
        public void CreateCase_RequestAndResponseRoundTrip()
        {
            SoltarexCreateCaseRequest request = new SoltarexCreateCaseRequest();
            request.SoltarexNewCase = new SoltarexNewCase();
            request.SoltarexNewCase.Valuation = "VAL-1";
            request.SoltarexNewCase.VIN = "3VWFE21C04M000001";
            request.SoltarexNewCase.AccidentDate = new DateTime(2026, 3, 4);
            request.SoltarexNewCase.AssessmentType = AssessmentTypeEnum.Repair;
            request.SoltarexNewCase.VehicleEngineType = FuelEnum.Diesel;
            SoltarexCreateCaseResponse response = new SoltarexCreateCaseResponse();
            response.Wan = "WAN-7";
            response.AssessmentOBID = Guid.NewGuid();

            SoltarexNewCase sent = RoundTrip(request, MessageDirection.Input).SoltarexNewCase;
            SoltarexCreateCaseResponse answered = RoundTrip(response, MessageDirection.Output);

            Assert.Equal("VAL-1", sent.Valuation);
            Assert.Equal("3VWFE21C04M000001", sent.VIN);
            Assert.Equal(new DateTime(2026, 3, 4), sent.AccidentDate);
            Assert.Equal(AssessmentTypeEnum.Repair, sent.AssessmentType);
            Assert.Equal(FuelEnum.Diesel, sent.VehicleEngineType);
            Assert.Equal("WAN-7", answered.Wan);
            Assert.Equal(response.AssessmentOBID, answered.AssessmentOBID);
        }

        [Fact]
        public void CreateCase_DeclaredFaultRoundTripsWithItsDetail()
        {
            FaultDescription declared = CreateCase.Faults.First(f => f.DetailType == typeof(InvalidVINFault));
            InvalidVINFault detail = new InvalidVINFault();
            detail.Message = "VIN 123 has a wrong check digit";
            FaultException<InvalidVINFault> thrown = new FaultException<InvalidVINFault>(detail, new FaultReason("Invalid VIN"),
                FaultCode.CreateSenderFaultCode(declared.Name, declared.Namespace), declared.Action);

            Message wire = OverTheWire(Message.CreateMessage(MessageVersion.Soap11, thrown.CreateMessageFault(), declared.Action));

            Assert.True(wire.IsFault);
            Assert.Equal(declared.Action, wire.Headers.Action);
            MessageFault received = MessageFault.CreateFault(wire, int.MaxValue);
            Assert.Equal("Invalid VIN", received.Reason.ToString());
            Assert.Equal(detail.Message, received.GetDetail<InvalidVINFault>().Message);
        }

        [Fact]
        public void BridgeGetAll_RequestAndResponseRoundTrip()
        {
            OperationDescription getAll = ContractDescription.GetContract(typeof(ISoltaRexBridgeService)).Operations.Find("GetAllReportType");
            SoltaRexReportsRequest<ReportType> request = new SoltaRexReportsRequest<ReportType>();
            request.Paging = new PagingModel { ActualPage = 2, PageRecords = 10 };
            SoltaRexReportsResponse<ReportType> response = new SoltaRexReportsResponse<ReportType>();
            response.Entities = new List<ReportType> { new ReportType { Id = Guid.NewGuid(), Name = "Daily" } };
            response.Paging = new PagingModel { TotalRecords = 1 };

            SoltaRexReportsRequest<ReportType> sent = RoundTrip(request, MessageDirection.Input, getAll);
            SoltaRexReportsResponse<ReportType> answered = RoundTrip(response, MessageDirection.Output, getAll);

            Assert.Equal(2, sent.Paging.ActualPage);
            Assert.Equal(10, sent.Paging.PageRecords);
            Assert.Equal("Daily", answered.Entities.Single().Name);
            Assert.Equal(response.Entities[0].Id, answered.Entities[0].Id);
            Assert.Equal(1, answered.Paging.TotalRecords);
        }
    }
}
