/*
 * Each parser test writes properties through one custom file parser and reads them back through a
 * second one, from a file on disk or from a byte block the first one produced. Temp gives every
 * call its own new directory, so a file name never meets an earlier file. The audio test builds
 * its own PCM WAVE input with WriteWave and converts it to a chosen format. It then checks the
 * result through a fresh converter and through the static size prediction.
 */
using System;
using System.IO;
using EDSDKLib;
using Xunit;

/// <summary>The custom file parser (libEdsCFParse.so) and the audio converter (libEdsAFC.so) through the program's wrappers.</summary>
public class EdsFileParserTests
{
    const uint OK = EDSDK.EDS_ERR_OK;
    const uint FlashMode = (uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_FLASH_MODE;
    const uint Title = (uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_TITLE;

    /// <summary>
    /// Format N gives 32 hex digits without dashes. The directory is created here, so a caller can
    /// write straight to the returned path.
    /// </summary>
    static string Temp(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "parsers-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    [Fact]
    public void StrobeSettingIsSavedToAFileAndLoadedBack()
    {
        string file = Temp("flash.stb");
        using (CustomFileParser parser = new CustomFileParser())
        {
            // The writer is opened with CreateAlways and Write access. ReflectProperty is the last
            // step before disposal, and the read-back below depends on the set values having
            // reached the file.
            Assert.Equal(OK, parser.Create(file, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.Write));
            Assert.Equal(OK, parser.SetProperty(FlashMode, 0, (byte)2));
            // The refused 9 must leave the accepted 2 in place, as the read-back checks mode == 2.
            Assert.Equal(EDSDK.EDS_ERR_INVALID_PARAMETER, parser.SetProperty(FlashMode, 0, (byte)9));
            Assert.Equal(OK, parser.SetProperty(Title, 0, "Studio"));
            Assert.Equal(OK, parser.ReflectProperty());
        }
        using (CustomFileParser parser = new CustomFileParser())
        {
            byte mode;
            string title;
            // Create with only the path is used to read back the file the first parser wrote.
            Assert.Equal(OK, parser.Create(file));
            Assert.Equal(OK, parser.GetProperty(FlashMode, 0, out mode));
            Assert.Equal(OK, parser.GetProperty(Title, 0, out title));
            Assert.Equal(2, mode);
            Assert.Equal("Studio", title);
        }
    }

    [Fact]
    public void StrobeBlockCarriesTheRequestedStatus()
    {
        // The reserved ID serves here as the ID of the whole strobe block. The status goes in as
        // the index argument of GetProperty and must come back out of that block.
        uint block = (uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_RESERVED;
        using (CustomFileParser parser = new CustomFileParser())
        {
            Assert.Equal(OK, parser.Create(EdsCFParse.TYPE.STB, unchecked((int)0x80000218)));
            Assert.Equal(OK, parser.SetProperty(FlashMode, 0, (byte)1));
            byte[] data;
            Assert.Equal(OK, parser.GetProperty(block, (int)EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET, out data));

            // A reader that receives nothing but the block must report both the requested status
            // and the flash mode 1 set on the writer.
            using (CustomFileParser reader = new CustomFileParser())
            {
                byte status, mode;
                Assert.Equal(OK, reader.Create(EdsCFParse.TYPE.STB, 0));
                Assert.Equal(OK, reader.SetProperty(block, 0, data));
                Assert.Equal(OK, reader.GetProperty((uint)EdsCFParse.EdsStroboSettingID.STROBO_SETTING_SETTING_STATUS, 0, out status));
                Assert.Equal(OK, reader.GetProperty(FlashMode, 0, out mode));
                Assert.Equal((byte)EdsCFParse.EdsStroboSettingStatus.STROBO_SETTING_STATUS_SET, status);
                Assert.Equal(1, mode);
            }
        }
    }

    [Fact]
    public void LensListBlockHoldsTheRegisteredLenses()
    {
        using (CustomFileParser parser = new CustomFileParser())
        {
            uint count;
            EdsCFParse.EdsCfpLensInfo lens = new EdsCFParse.EdsCfpLensInfo();
            Assert.Equal(OK, parser.Create(EdsCFParse.TYPE.LDT, 0));
            // The count must exceed one so that index 1 exists. That entry's name is then set on
            // the writer before the writer's block is read out.
            Assert.Equal(OK, parser.GetProperty(0x40001002u, 0, out count));
            Assert.True(count > 1);
            Assert.Equal(OK, parser.GetProperty(0x40001003u, 1, ref lens));
            Assert.Equal(OK, parser.SetProperty(0x01000001u, 0, (object)0x80000250u));
            Assert.Equal(OK, parser.SetProperty(0x40Du, 0, lens.name));
            byte[] block;
            Assert.Equal(OK, parser.GetProperty(0x0100021Du, 0, out block));

            // The reader built only from that block is expected to list a single lens, with the
            // same name as entry 1.
            using (CustomFileParser reader = new CustomFileParser())
            {
                string name;
                Assert.Equal(OK, reader.Create(EdsCFParse.TYPE.LDT, 0));
                Assert.Equal(OK, reader.SetProperty(0x0100021Du, 0, block));
                Assert.Equal(OK, reader.GetProperty(EdsCFParse.PropID_LensNumberOfEntry, 0, out count));
                Assert.Equal(OK, reader.GetProperty(0x40Du, 0, out name));
                Assert.Equal(1u, count);
                Assert.Equal(lens.name, name);
            }
        }
    }

    /// <summary>
    /// Writes a 44-byte header followed by frames*channels*bits/8 data bytes. The header holds RIFF
    /// with size 36 + data, a 16-byte fmt chunk for format 1, then data with its size. For 22050
    /// Hz, 8 bits, mono and 22050 frames, the data size is 22050, the byte rate is 22050 and the
    /// block align is 1. Each byte is 128 + 100*sin(i/10), which stays within 28..228.
    /// </summary>
    static void WriteWave(string path, int rate, short bits, short channels, int frames)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(path)))
        {
            int size = frames * channels * bits / 8;
            w.Write("RIFF".ToCharArray()); w.Write(36 + size); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write(channels); w.Write(rate); w.Write(rate * channels * bits / 8);
            w.Write((short)(channels * bits / 8)); w.Write(bits); w.Write("data".ToCharArray()); w.Write(size);
            for (int i = 0; i < size; i++)
                w.Write((byte)(128 + 100 * Math.Sin(i / 10.0)));
        }
    }

    [Fact]
    public void MusicIsConvertedToTheFormatThatWasSet()
    {
        string source = Temp("song.wav"), target = Path.Combine(Path.GetDirectoryName(source), "out.wav");
        WriteWave(source, 22050, 8, 1, 22050);
        // Create reads the source's format, and the frequency must come back as the 22050 written.
        // The three SetProperty calls then choose 48000 Hz, 16 bits and stereo before Convert.
        AFCLIB afc = new AFCLIB();
        Assert.Equal(OK, afc.Create(source));
        int rate;
        Assert.Equal(OK, afc.GetProperty(EdsAFC.PropID_BGM_Frequency, 0, out rate));
        Assert.Equal(22050, rate);
        Assert.Equal(OK, afc.SetProperty(EdsAFC.PropID_BGM_Frequency, 0, (object)48000));
        Assert.Equal(OK, afc.SetProperty(EdsAFC.PropID_BGM_Bit, 0, (object)16));
        Assert.Equal(OK, afc.SetProperty(EdsAFC.PropID_BGM_Channel, 0, (object)2));
        Assert.Equal(OK, afc.Convert(target));
        afc.Dispose();

        // One second of output: 48000 frames * 2 bytes * 2 channels = 192000 data bytes, plus the
        // 44-byte header.
        Assert.Equal(44 + 48000 * 2 * 2, new FileInfo(target).Length);
        AFCLIB converted = new AFCLIB();
        int bits, channels;
        Assert.Equal(OK, converted.Create(target));
        Assert.Equal(OK, converted.GetProperty(EdsAFC.PropID_BGM_Frequency, 0, out rate));
        Assert.Equal(OK, converted.GetProperty(EdsAFC.PropID_BGM_Bit, 0, out bits));
        Assert.Equal(OK, converted.GetProperty(EdsAFC.PropID_BGM_Channel, 0, out channels));
        Assert.Equal(new[] { 48000, 16, 2 }, new[] { rate, bits, channels });
        converted.Dispose();
        // The prediction is expected to leave the header out: 192000, not 192044.
        Assert.Equal(48000L * 2 * 2, AFCLIB.PredictFileSize(source, 48000, 16, 2));
    }
}
