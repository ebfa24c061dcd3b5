using System;
using System.ComponentModel;
using SuperMap.Analyst.TrafficAnalyst;
using SuperMap.Data;
using Xunit;

namespace Tests
{
    public unsafe class TransferTests
    {
        [Fact]
        public void LoadingStopsAtTheLicenceCheck()
        {
            TransferAnalystSetting setting = new TransferAnalystSetting();
            setting.LineSetting = new LineSetting();
            setting.StopSetting = new StopSetting();
            Assert.Throws<LicenseException>(() => new TransferAnalyst().Load(setting));
        }

        [Fact]
        public void EachEndPutsTheSearchInItsModeAndTheFindStopsAtTheLicenceCheck()
        {
            using (TransferAnalystParameter parameter = new TransferAnalystParameter())
            {
                parameter.EndPosition = new Point2D(2, 3);
                Assert.Equal(1, *(int*)parameter.ugcHandle);
                parameter.EndStopID = 9;
                Assert.Equal(0, *(int*)parameter.ugcHandle);
                parameter.TravelTime = new DateTime(2021, 5, 6, 7, 30, 0);
                using (TransferAnalystParameter copy = new TransferAnalystParameter(parameter))
                {
                    Assert.Equal(9, copy.EndStopID);
                    Assert.Equal(parameter.TravelTime, copy.TravelTime);
                    Assert.Equal(0, *(int*)copy.ugcHandle);
                }
                Assert.Throws<LicenseException>(() => new TransferAnalyst().FindTransferSolutions(parameter));
            }
        }

        [Fact]
        public void ADisposedParameterRefusesUse()
        {
            TransferAnalystParameter parameter = new TransferAnalystParameter();
            parameter.Dispose();
            parameter.Dispose();
            Assert.Throws<ObjectDisposedException>(() => parameter.SolutionCount = 2);
            Assert.Throws<ObjectDisposedException>(() => new TransferAnalystParameter(parameter));
        }

        [Fact]
        public void ALineReadsItsTypeAndFareCodesAndRefusesUnknownOnes()
        {
            TransitGraph.UGPTLineInfo* line = NativeStore.Alloc<TransitGraph.UGPTLineInfo>();
            LineInfo info = new LineInfo(line);
            NativeStore.Set(line, "LineType", 2);
            NativeStore.Set(TransitGraph.UGPTLineInfo.GetFare(line), "FareMode", 2);
            Assert.Equal(LineType.Trolley, info.LineType);
            Assert.Equal(FareType.Stops, info.FareInfo.FareType);
            NativeStore.Set(line, "LineType", 3);
            NativeStore.Set(TransitGraph.UGPTLineInfo.GetFare(line), "FareMode", 7);
            Assert.Throws<InvalidEnumArgumentException>(() => info.LineType);
            Assert.Throws<InvalidEnumArgumentException>(() => info.FareInfo.FareType);
            NativeStore.Free(line);
        }

        [Fact]
        public void SettingRefusesAngularUnitsAndKeepsItsFirstLineSetting()
        {
            TransferAnalystSetting setting = new TransferAnalystSetting();
            Assert.Equal("Unit", Assert.Throws<ArgumentException>(() => setting.Unit = Unit.Radian).ParamName);
            Assert.Equal(Unit.Meter, setting.Unit);
            LineSetting first = new LineSetting();
            setting.LineSetting = first;
            setting.LineSetting = new LineSetting();
            Assert.Same(first, setting.LineSetting);
        }

        [Fact]
        public void AGuideCountsItsRidingLegsAsTransfersAndSumsItsLegs()
        {
            GeoData.OgdcRecordCam* legs = NativeStore.Alloc<GeoData.OgdcRecordCam>();
            NativeStore.Set(legs, "Count", 3);
            bool[] walks = { true, false, false };
            for (int i = 0; i < 3; i++)
            {
                TransitGraph.UGPTRouteInfo* leg = NativeStore.Alloc<TransitGraph.UGPTRouteInfo>();
                NativeStore.Set(leg, "IsWalk", walks[i]);
                NativeStore.Set(leg, "Distance", 100.0 * (i + 1));
                NativeStore.Set(legs, "Item" + i, (IntPtr)leg);
            }
            TransferGuide guide = TransferGuide.CreateUGCManagedInstance(legs);
            Assert.True(guide[0].IsWalking);
            Assert.False(guide[1].IsWalking);
            Assert.Equal(1, guide.TransferCount);
            Assert.Equal(600.0, guide.TotalDistance);
        }
    }
}
