/*
 * Registers the AutoMapper maps between the service's FileToDownloadInfo and the local WorkItem,
 * and maps DateTime.MinValue to null for nullable dates. This must run before any Mapper.Map call,
 * and each AssertConfigurationIsValid throws if a destination member has no source.
 */
using System;
using FentaRel.Common;
using FentaRel.DataContracts;
using FentaRel.Model;
using FentaRel.Properties;
using AutoMapper;

namespace FentaRel
{
    public class AutoMapperBootstrapper
    {
        public static void ConfigureAutoMapper()
        {
            Mapper.CreateMap<DateTime, DateTime?>()
                .ConvertUsing(value => value == DateTime.MinValue ? null as DateTime? : value);
            Mapper.AssertConfigurationIsValid();

            // These members exist only on WorkItem, so without Ignore the assertion would fail.
            Mapper.CreateMap<FileToDownloadInfo, WorkItem>()
                .ForMember(dest => dest.CurrentState, opt => opt.Ignore())
                .ForMember(dest => dest.DownloadedBytes, opt => opt.Ignore())
                .ForMember(dest => dest.TransferDuration, opt => opt.Ignore())
                .ForMember(dest => dest.TransferSpeed, opt => opt.Ignore());
            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<WorkItem, FileToDownloadInfo>();
            Mapper.AssertConfigurationIsValid();
        }
    }
}
