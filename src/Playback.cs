/*
 * Records a race replay to a binary file and plays it back by streaming frames out of it.
 * Recording starts lazily: the first UpdateRecode writes a header (track, direction, laps, one
 * 62-byte block per car), then each sample appends a frame of per-car flags, poses and player
 * nitro values to a 1 MB buffer that is flushed when full. WriteRecodeEnd flushes the buffer,
 * appends a 10-byte END marker and patches the lap times into the header. Playback calls
 * ReadRecodeHead first, then ReadRecodeBody repeatedly with a rising time; the read cursor
 * (searchStart, regionTotal, prewFpsIndex) persists between calls until PlayReset.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System;
using System.Text;

public class Playback
{
    /// <summary>
    /// Result codes returned by the two read methods; READ_ERROR_END means the frame data is used
    /// up.
    /// </summary>
    public enum ReadError
    {
        READ_ERROR_NONE = 0,
        READ_ERROR_FILE_NOT_EXITS,
        READ_ERROR_OUT_OF_MEMORY,
        READ_ERROR_NOT_COMPLETE,
        READ_ERROR_PARAMS,
        READ_ERROR_END,
        READ_ERROR_UNKNOW,
    }
    /// <summary>
    /// Checked against sizeLimit, the running total of bytes written to the file, not against the
    /// buffer.
    /// </summary>
    private const int             FPS_BUFFER_LIMIT_LENGTH = 5 * 1024 * 1024; //总文件大小5M, 超过则不再记录

    private const int             FPS_BUFFER_HEAD_LENGTH_1 = 1 + 4 + 1 + 1; //1车辆数 4gid 1方向 1圈数
    /// <summary>
    /// Header is 19 bytes: car count, track GID, direction, lap count, then three float lap times
    /// at offset 7 (the length of FPS_BUFFER_HEAD_LENGTH_1).
    /// </summary>
    private const int             FPS_BUFFER_HEAD_LENGTH = 1 + 4 + 1 + 1 + 12;//1车辆数 4gid 1方向 1圈数 12圈数对应的时间

    /// <summary>
    /// The per-car block is 4 GID + 4 paint + 4 top speed + 50 name bytes = 62.
    /// </summary>
    private const int             FPS_BUFFER_EACH_HEAD_LENGTH = 62;    //50玩家昵称，4gid 4paintgid 4topspeed

    private const int             FPS_BUFFER_EACH_NAME_LENGTH = 50;    //50玩家昵称

    /// <summary>
    /// Size of a visible car's record; a hidden car stores only its flag and position (13 bytes).
    /// </summary>
    private const int             FPS_BUFFER_BODY_LENGTH = 28;   //每辆车占 1标志 12位置 12世界旋转 2漂移角 1方向盘 = 28字节
    /// <summary>
    /// Per-frame overhead: 4-byte time plus the player's 6 trailing bytes, giving a largest frame
    /// of 10 + cars × 28.
    /// </summary>
    private const int             FPS_BUFFER_BODY_HEAD_LENGTH = 4 + 1 + 1 + 1 + 2 + 1;
    /// <summary>
    /// "END" in UTF-16 takes 6 bytes and is zero-padded to 10.
    /// </summary>
    private const int             FPS_BUFFER_END_LENGTH = 10; // END字符占10个字节
    private const string          PLAYBACK_RECODE_FILE_END = "END";

    private const int             FPS_MAX_LENGTH = 1024 * 1024;
    /// <summary>
    /// Seconds between recorded frames; at 0.03 roughly 33 frames are stored per second.
    /// </summary>
    public  float fpsDeltaTime = 0.03f;
    /// <summary>
    /// Auto-driven cars farther than this along the track from the racer are stored as hidden.
    /// </summary>
    public float carHideDistance = 100.0f;
    private byte[]                _data;
    
    /// <summary>
    /// Files live in Application.persistentDataPath and are shared by every Playback object.
    /// </summary>
    public static string Filepath = Application.persistentDataPath + "/recode.bin";
    public static string UploadPath = Application.persistentDataPath + "/recode.z7";
    private string PLAYBACK_RECODE_FILE_NAME = "recode.bin";

    private int         fpsCountTotal;
    private int         fpsBufferUsed;
    private float       fpsDeltaTimeCount;

    private WMCar[] wmcar;
    private RaceGhostManager raceManager;

    /// <summary>
    /// Bytes of frame data, counted from the end of the per-car blocks, that came before the
    /// current buffer.
    /// </summary>
    private int         regionTotal;    //已经读取的整数倍帧数
    private int         searchStart;    //buffer中每次当前读取的位置
    private int         sizeLimit;      //文件总大小
    private bool        writeEnd;       //通知大小超标，停止写入
    private bool        firstRead;      //可以开启读取线程
    private bool        readEnd;        //播放
    private ArrayList   prewList;       //用于保存当前比较帧
    private int         prewFpsIndex;   //用于保存当前比较帧在缓存中的位置

    private Vector3 tempVector = Vector3.zero;

    /// <summary>
    /// Must run before UpdateRecode, because it fetches raceManager; without it UpdateRecode
    /// returns early.
    /// </summary>
    public void Init() {
        fpsCountTotal = 0;
        fpsBufferUsed = 0;
        fpsDeltaTimeCount = 0;
        searchStart = 0;
        regionTotal = 0;
        prewFpsIndex = 0;

        sizeLimit = 0;
        writeEnd = false;
        firstRead = true;
        readEnd = false;
        raceManager = (RaceGhostManager)RaceManager.instance;
    }

    public bool IsReadEnd() {
        return readEnd;
    }

    /// <summary>
    /// Sets one bit per nitro with an eat time of zero or less, the first nitro at 0x80 and the
    /// next ones going down. Indexes past 7 wrap around. Example: times {0, 5, 0} give 0x80 | 0x20
    /// = 0xA0.
    /// </summary>
    private byte GetNitroState()
    {
        float[] timeUsed = raceManager.npm.GetEatTimes();
        byte nitroUsed = 0;
        byte[] bit = { 0X80, 0X40, 0X20, 0X10, 0X08, 0X04, 0X02, 0X01 };
        for (int i = 0; i < timeUsed.Length; i++)
        {
            if (timeUsed[i] <= 0)
            {
                if (i >= bit.Length)
                {
                    nitroUsed |= bit[i % bit.Length];
                }
                else {
                    nitroUsed |= bit[i];
                }
            }
        }

        return nitroUsed;
    }

    /// <summary>
    /// Unpacks the byte high bit first into eight 0/1 ints, so 0xA0 becomes 1,0,1,0,0,0,0,0 and
    /// matches GetNitroState's ordering.
    /// </summary>
    private void ReadNitroState(byte v, ref ArrayList nitroList) {
        byte[] bit = { 0X80, 0X40, 0X20, 0X10, 0X08, 0X04, 0X02, 0X01 };
        if (nitroList != null && nitroList.Count > 0)
        {
            nitroList.Clear();
        }

        for (int i = 0; i < 8; i++)
        {
            nitroList.Add(((v & bit[i]) == 0) ? 0 : 1);
        }
    }

    /// <summary>
    /// Called once per frame while recording; force writes a sample now, whatever time has built
    /// up.
    /// </summary>
    public void UpdateRecode(bool force = false)
    {
        if (raceManager == null || !RaceGhostManager.NeedPlayBack)
        {
            return;
        }
        // Once more than 5 MB has gone to disk, every later call deletes the file, so an overlong
        // race leaves no replay.
        if (sizeLimit >= FPS_BUFFER_LIMIT_LENGTH)
        {
            DeleteRecodeFile();
            return;
        }
        if (writeEnd)
        {
            return;
        }
        fpsDeltaTimeCount += Time.deltaTime;
        // Time carries over between calls: with 0.02 s frames, the first call builds up 0.02 and
        // returns, the second reaches 0.04, records, and keeps 0.01.
        if (fpsDeltaTimeCount < fpsDeltaTime && !force)
        {
            return;
        }
        if (force)
        {
            fpsDeltaTimeCount = 0f;
        }
        else
        {
            // Subtracting rather than zeroing keeps the average rate at one frame per
            // fpsDeltaTime.
            fpsDeltaTimeCount -= fpsDeltaTime;
        }

        // The first sample writes the header, which also allocates _data, fills wmcar and deletes
        // any old file.
        if (fpsCountTotal == 0) {
            WriteRecodeHead();
        }

        fpsCountTotal++;

        if (_data == null) return ;

        // Flushes before a frame when fewer than 10 + cars × 28 bytes remain, so a frame never
        // gets split across the buffer limit.
        if (fpsBufferUsed + FPS_BUFFER_END_LENGTH + wmcar.Length * FPS_BUFFER_BODY_LENGTH >= FPS_MAX_LENGTH)
        {
            WriteRecodeBody();
        }

        //时间
        RecodeFloat(ref fpsBufferUsed, raceManager.racer.totalTime);

        // The outer loop walks car ids 0..n-1 and the inner loop finds the car with that id, so
        // records always appear in carId order whatever the array order is.
        int heroIndex = -1;
        for (int carIndex = 0; carIndex < wmcar.Length; carIndex++)
        {
            for (int i = 0; i < wmcar.Length; i++)
            {
                if (carIndex == wmcar[i].carId)
                {
                    bool hide = false;

                    // Only auto-driven cars can be hidden; the distance is measured along the
                    // track (PassDistance), not in space.
                    if (wmcar[i].IsAutoDriver && Mathf.Abs(wmcar[i].PassDistance - raceManager.racer.PassDistance) > carHideDistance) {
                        hide = true;
                    }

                    // Flag bits: 0x80 visible, 0x40 black light (player cars only), 0x20 camera
                    // radial blur, 0x10 drifting; the low bits carry currentEffectNitros, and the
                    // reader keeps three of them.
                    byte flag = 0;
                    if (!hide)
                    {
                        flag |= 0x80; //1000 0000
                    }
                    if (!wmcar[i].IsAutoDriver && wmcar[i].IsBlackLightOn)
                    {
                        flag |= 0X40;
                    }
                    if (raceManager.carCamera.radialBlur.enabled)
                    {
                        flag |= 0X20;
                    }

                    if (wmcar[i].IsDrift)
                    {
                        flag |= 0x10;
                    }

                    flag |= (byte)wmcar[i].currentEffectNitros;
                    RecodeByte(ref fpsBufferUsed, flag);

                    // Position is written even for hidden cars so playback can still place them.
                    RecodeVector(ref fpsBufferUsed, wmcar[i].carTransform.position);

                    if (!hide)
                    {
                        ushort signAngle = 0;

                        RecodeVector(ref fpsBufferUsed, wmcar[i].carTransform.eulerAngles);

                        // Shifts by 90 and scales by 100 to store two decimals unsigned: a −30°
                        // angle becomes 6000, and the reader gives 6000 / 100 − 90 = −30.
                        signAngle = (ushort)((wmcar[i].BodyRotationAngle + 90) * 100);
                        Recodeushort(ref fpsBufferUsed, signAngle);

                        // Steering is stored in signed hundredths. Example: -0.37 is stored as -37.
                        RecodeByte(ref fpsBufferUsed, (byte)(sbyte)(wmcar[i].carSteer * 100));


                    }
                    // An auto-driven car ends the search; a player car also records its index, so
                    // heroIndex ends as the last player car found.
                    if (wmcar[i].IsAutoDriver) break;
                    else heroIndex = i;

                    break;
                }
            }
        }

        // Progress values are stored as percent bytes (0.5 → 50) and speed as hundredths (123.45
        // km/h → 12345), which the reader divides back by 100.
        if (heroIndex != -1)
        {
            RecodeByte(ref fpsBufferUsed, (byte)(((WMCar_Hero)wmcar[heroIndex]).driftNitro.GetProgress() * 100));
            RecodeByte(ref fpsBufferUsed, (byte)(((WMCar_Hero)wmcar[heroIndex]).stockNitro.GetCoolTimeProgress() * 100));
            RecodeByte(ref fpsBufferUsed, (byte)(((WMCar_Hero)wmcar[heroIndex]).stockNitro.GetProgress() * 100));
            Recodeushort(ref fpsBufferUsed, (ushort)(((WMCar_Hero)wmcar[heroIndex]).carSpeedKM * 100));
            RecodeByte(ref fpsBufferUsed, GetNitroState());
        }
    }

    /// <summary>
    /// Rewinds all read and write cursors so a fresh ReadRecodeBody sequence starts again with
    /// firstRead.
    /// </summary>
    public void PlayReset() {
        fpsCountTotal = 0;
        fpsBufferUsed = 0;
        fpsDeltaTimeCount = 0;
        searchStart = 0;
        regionTotal = 0;

        sizeLimit = 0;
        prewFpsIndex = 0;
        writeEnd = false;
        firstRead = true;
        readEnd = false;
    }

    /// <summary>
    /// Wraps an angle into [0, 360): −30 becomes 330 and 725 becomes 5.
    /// </summary>
    private float CapAngle(float angle)
    {
        if (angle < 0)
        {
            do
            {
                angle += 360;
            } while (angle < 0.0f);
        }
        else if (angle >= 360)
        {
            do
            {
                angle -= 360;
            } while (angle >= 360);
        }
        return angle;
    }

    /// <summary>
    /// Writes x, y, z as 4-byte floats in BitConverter's platform byte order; ReadVector reads them
    /// back in the same order.
    /// </summary>
    private void RecodeVector(ref int index, Vector3 v)
    {
        byte[] datax = System.BitConverter.GetBytes(v.x);
        _data[index++] = datax[0];
        _data[index++] = datax[1];
        _data[index++] = datax[2];
        _data[index++] = datax[3];
        datax = System.BitConverter.GetBytes(v.y);
        _data[index++] = datax[0];
        _data[index++] = datax[1];
        _data[index++] = datax[2];
        _data[index++] = datax[3];
        datax = System.BitConverter.GetBytes(v.z);
        _data[index++] = datax[0];
        _data[index++] = datax[1];
        _data[index++] = datax[2];
        _data[index++] = datax[3];
    }

    private Vector3 ReadVector(ref int index) {
        Vector3 v = Vector3.zero;
        byte[] d = new byte[]{ _data[index++], _data[index++], _data[index++], _data[index++] };
        v.x = System.BitConverter.ToSingle(d, 0);
        d[0] = _data[index++];
        d[1] = _data[index++];
        d[2] = _data[index++];
        d[3] = _data[index++];
        v.y = System.BitConverter.ToSingle(d, 0);
        d[0] = _data[index++];
        d[1] = _data[index++];
        d[2] = _data[index++];
        d[3] = _data[index++];
        v.z = System.BitConverter.ToSingle(d, 0);

        return v;
    }

    /// <summary>
    /// These write helpers all advance index by the bytes written, and each Read helper mirrors one
    /// of them.
    /// </summary>
    private void Recodeushort(ref int index, ushort v)
    {
        byte[] data = System.BitConverter.GetBytes(v);
        _data[index++] = data[0];
        _data[index++] = data[1];
    }

    private ushort Readushort(ref int index) {
        byte[] data = new byte[] { _data[index++], _data[index++]};
        return System.BitConverter.ToUInt16(data, 0);
    }

    private void RecodeFloat(ref int index, float v)
    {
        byte[] data = System.BitConverter.GetBytes(v);
        _data[index++] = data[0];
        _data[index++] = data[1];
        _data[index++] = data[2];
        _data[index++] = data[3];
    }

    private float ReadFloat(ref int index) {
        return System.BitConverter.ToSingle(new byte[] { _data[index++], _data[index++], _data[index++], _data[index++] }, 0);
    }

    private void RecodeByte(ref int index,byte v) {
        _data[index++] = v;
    }

    private byte ReadByte(ref int index) {
        return _data[index++];
    }

    private void RecodeInt32(ref int index, int v) {
        byte[] data = System.BitConverter.GetBytes(v);
        _data[index++] = data[0];
        _data[index++] = data[1];
        _data[index++] = data[2];
        _data[index++] = data[3];
    }

    private int ReadInt32(ref int index) {
        return System.BitConverter.ToInt32(new byte[] { _data[index++], _data[index++], _data[index++], _data[index++] }, 0);
    }

    /// <summary>
    /// Encodes as UTF-16 and copies exactly count bytes, cutting longer strings and zero-padding
    /// shorter ones; 50 bytes hold 25 characters.
    /// </summary>
    private void RecodeString(ref int index, string str, int count) {
        byte[] datastr = System.Text.Encoding.Unicode.GetBytes(str);
        for (int i = 0; i < count; i++)
        {
            if (i < datastr.Length)
            {
                _data[index++] = datastr[i];
            }
            else
            {
                _data[index++] = 0;
            }
        }
    }

    /// <summary>
    /// Returns any zero padding as NUL characters, which is why the END check uses StartsWith.
    /// </summary>
    private string ReadString(ref int index, int count) {
        byte[] str = new byte[count];
        for (int i = 0; i < count; i++) {
            str[i] = _data[index++];
        }
        return System.Text.Encoding.Unicode.GetString(str);
    }

    /// <summary>
    /// Appends to an existing file or creates it, and adds the bytes written to sizeLimit.
    /// </summary>
    private void WriteFile(string filepath, byte[] data, int length) {
        
        FileInfo fileInfo = new FileInfo(filepath);
        Stream fStream;
        if (!fileInfo.Exists)
        {
            fStream = fileInfo.Create();
        }
        else
        {
            fStream = fileInfo.OpenWrite();
            fStream.Seek(0, SeekOrigin.End);
        }
        if (fStream != null)
        {
            fStream.Write(data, 0, length);
            fStream.Flush();
            fStream.Close();
            fStream.Dispose();
            sizeLimit += length;
        }
    }

    private void DeleteRecodeFile() {
        if (File.Exists(Filepath))
        {
            File.Delete(Filepath);
        }
    }

    /// <summary>
    /// Allocates the 1 MB frame buffer and starts a new file, writing the header and per-car
    /// blocks.
    /// </summary>
    private void WriteRecodeHead() {
        _data = null;
        _data = new byte[FPS_MAX_LENGTH];
        if (_data != null)
        {
            DeleteRecodeFile();

            int index = 0;
            wmcar = raceManager.cars;
            // The count is stored as one byte, so it holds up to 255 cars.
            RecodeByte(ref index, (byte)wmcar.Length);

            RecodeInt32(ref index, RaceManager.levelConfig.info.TrackInfo.GID);

            RecodeByte(ref index, (byte)(RaceManager.levelConfig.direction == RaceConst.RoadDirection.Reverse ? 0 : 1));

            RecodeByte(ref index, (byte)(RaceManager.levelConfig.circles));

            // Lap-time placeholders; WriteTimeRecoder overwrites them after the race.
            RecodeFloat(ref index, 0.0f);
            RecodeFloat(ref index, 0.0f);
            RecodeFloat(ref index, 0.0f);

            for (int i = 0; i < wmcar.Length; i++)
            {
                //每辆车头信息的位置
                int carIndex = wmcar[i].carId * FPS_BUFFER_EACH_HEAD_LENGTH + FPS_BUFFER_HEAD_LENGTH;

                // Each car's block goes at 19 + carId × 62, while index grows by 62 per car. So
                // the written length covers every block only when the car ids run 0..n−1.
                RecodeInt32(ref carIndex, wmcar[i].carGid);

                RecodeInt32(ref carIndex, wmcar[i].carPaint);

                RecodeFloat(ref carIndex, wmcar[i].topSpeed);

                RecodeString(ref carIndex, wmcar[i].playerName, FPS_BUFFER_EACH_NAME_LENGTH);

                // After the loop, index = 19 + cars × 62, the header length passed to WriteFile.
                index += FPS_BUFFER_EACH_HEAD_LENGTH;
            }
            //buffer:固定长度1M
            WriteFile(Filepath, _data, index);
        }
    }

    /// <summary>
    /// Flushes the frames gathered so far and reuses the buffer from the start.
    /// </summary>
    private void WriteRecodeBody() {
        WriteFile(Filepath, _data, fpsBufferUsed);
        fpsBufferUsed = 0;
    }

    /// <summary>
    /// Stops recording: later UpdateRecode calls return at writeEnd.
    /// </summary>
    public void WriteRecodeEnd() {
        if (_data == null || !RaceGhostManager.NeedPlayBack)
        {
            return;
        }
        writeEnd = true;

        WriteRecodeBody();

        //写入结束信息
        int index = 0;
        // Reuses the front of _data as scratch space, since the frames were already flushed.
        RecodeString(ref index, PLAYBACK_RECODE_FILE_END, FPS_BUFFER_END_LENGTH);
        WriteFile(Filepath, _data, FPS_BUFFER_END_LENGTH);

        WriteTimeRecoder();
    }

    /// <summary>
    /// Writes up to three lap times into _data's scratch space and then overwrites the header
    /// placeholders in place.
    /// </summary>
    private void WriteTimeRecoder() {
        int index = 0;
        for (int i = 0; i < RaceManager.levelConfig.circles && i < 3; i++) {
            RecodeFloat(ref index, raceManager.racer.timeRecords[i]);
        }

        FileInfo info = new FileInfo(Filepath);
        Stream fStream;
        if (!info.Exists)
        {
            fStream = info.Create();
        }
        else
        {
            fStream = info.OpenWrite();
            // Seeks to byte 7 so only the three lap-time floats are overwritten; OpenWrite does
            // not truncate, so the rest of the file is kept.
            fStream.Seek(FPS_BUFFER_HEAD_LENGTH_1, SeekOrigin.Begin);
        }
        fStream.Write(_data, 0, index);
        fStream.Flush();
        fStream.Close();
        fStream.Dispose();
    }

    /// <summary>
    /// 读取缓存头
    /// </summary>
    /// <param name="carNum"></param>
    /// <param name="dir"></param>
    /// <param name="roadGId"></param>
    /// <param name="circles"></param>
    /// <param name="carGID"></param>
    /// <param name="paint"></param>
    /// <param name="name"></param>
    /// <param name="topSpeed"></param>
    /// <returns></returns>
    public ReadError ReadRecodeHead(ref int carNum, ref int dir, ref int roadGId, ref int circles, ref ArrayList times, ref ArrayList carGID, ref ArrayList paint, ref ArrayList name, ref ArrayList topSpeed)
    {
        // Validates and fills the header outputs; times is not checked here and must be non-null.
        // dir is 0 for a reverse track and 1 otherwise.
        if (carGID == null || paint == null || name == null || topSpeed == null)
        {
            return ReadError.READ_ERROR_PARAMS;
        }
        carNum = 0;
        if (carGID.Count > 0) {
            carGID.Clear();
        }
        if (paint.Count > 0) {
            paint.Clear();
        }
        if (name.Count > 0) {
            name.Clear();
        }
        if (topSpeed.Count > 0) {
            topSpeed.Clear();
        }
        

        FileInfo info = new FileInfo(Filepath);
        if (!info.Exists)
        {
            return ReadError.READ_ERROR_FILE_NOT_EXITS;
        }

        Stream fStream = info.OpenRead() ;
        if (fStream == null) {
            return ReadError.READ_ERROR_UNKNOW;
        }
        int index = 0;
        _data = null;
        // Reads only the fixed 19-byte header first; car count, GID and laps are checked before
        // anything else is read.
        _data = new byte[FPS_BUFFER_HEAD_LENGTH];
        fStream.Read(_data, 0, FPS_BUFFER_HEAD_LENGTH);

        carNum = ReadByte(ref index);
        if (carNum <= 0) {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_UNKNOW;
        }

        roadGId = ReadInt32(ref index);

        if (roadGId < 0) {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_UNKNOW;
        }

        dir = ReadByte(ref index);

        circles = ReadByte(ref index);
        if (circles <= 0) {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_UNKNOW;
        }

        // At most three lap times are stored, whatever the lap count.
        for (int i = 0; i < circles && i < 3; i++) {
            times.Add(ReadFloat(ref index));
        }

        //检验是否结束
        _data = null;
        _data = new byte[FPS_BUFFER_HEAD_LENGTH];

        index = 0;

        // A file that was never finished with WriteRecodeEnd lacks the trailing marker and is
        // reported as READ_ERROR_NOT_COMPLETE.
        fStream.Seek(info.Length - FPS_BUFFER_END_LENGTH, SeekOrigin.Begin);
        fStream.Read(_data, 0, FPS_BUFFER_END_LENGTH);

        if (!ReadString(ref index, FPS_BUFFER_END_LENGTH).StartsWith(PLAYBACK_RECODE_FILE_END)) {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_NOT_COMPLETE;
        }

        _data = null;
        // Per-car blocks follow the header contiguously, 62 bytes each, in carId order.
        _data = new byte[carNum * FPS_BUFFER_EACH_HEAD_LENGTH];
        if (_data == null)
        {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_OUT_OF_MEMORY;
        }

        fStream.Seek(FPS_BUFFER_HEAD_LENGTH, SeekOrigin.Begin);
        fStream.Read(_data, 0, carNum * FPS_BUFFER_EACH_HEAD_LENGTH);

        for (int i = 0; i < carNum; i++)
        {
            index = i * FPS_BUFFER_EACH_HEAD_LENGTH;
            carGID.Add(ReadInt32(ref index));
            paint.Add(ReadInt32(ref index));
            topSpeed.Add(ReadFloat(ref index));
            name.Add(ReadString(ref index, FPS_BUFFER_EACH_NAME_LENGTH));
        }

        fStream.Close();
        fStream.Dispose();

        return ReadError.READ_ERROR_NONE;
    }

    private float GetCurrentTime(ref int start) {
        return System.BitConverter.ToSingle(new byte[] { _data[start++], _data[start++], _data[start++], _data[start++] }, 0);
    }

    public ReadError ReadRecodeBody(int carNum, float time, ref ArrayList pbdata, ref ArrayList nitroList, bool skip)
    {
        // Returns in pbdata one frame of per-car PBData for the given time. The list index equals
        // carId, and the last entry also carries the player's nitro values, speed and frame time.
        // nitroList receives the eight nitro bits.
        if (carNum <= 0 || pbdata == null)
        {
            return ReadError.READ_ERROR_PARAMS;
        }
        pbdata.Clear();

        if (readEnd)
        {
            return ReadError.READ_ERROR_END;
        }

        Stream fStream = null;
        FileInfo info = new FileInfo(Filepath);
        if (!info.Exists)
        {
            return ReadError.READ_ERROR_FILE_NOT_EXITS;
        }
        //unit:byte 
        //b方案采用一次取多次，内存方式，可以指哪打哪
        int block = FPS_MAX_LENGTH;
        // Largest frame size: with 3 cars, 10 + 3 × 28 = 94 bytes.
        int frameLength = 10 + carNum * FPS_BUFFER_BODY_LENGTH;
        // Frame data starts right after the header and car blocks: with 3 cars, 3 × 62 + 19 = 205.
        int fileStartIndex = carNum * FPS_BUFFER_EACH_HEAD_LENGTH + FPS_BUFFER_HEAD_LENGTH;
        // Absolute file offset of the current buffer's first byte.
        int headFullLength = fileStartIndex + regionTotal;
        // The first call loads up to 1 MB starting at the first frame, cut short so the END marker
        // is left out.
        if (firstRead)
        {
            _data = null;
            searchStart = 0;
            regionTotal = 0;
            firstRead = false;
            //第一次读取
            fStream = info.OpenRead();
            if (fStream == null) {
                return ReadError.READ_ERROR_UNKNOW;
            }

            //文件指针定位
            fStream.Seek(headFullLength, SeekOrigin.Begin);

            //超出读取的文件大小
            if (headFullLength + block > info.Length - FPS_BUFFER_END_LENGTH)
            {
                block = (int)(info.Length - FPS_BUFFER_END_LENGTH - headFullLength);
            }
            //分配内存
            _data = new byte[block];
            //读取数据
            fStream.Read(_data, 0, block);
        }

        //读取到数据末尾（最后结束的10个字节）
        if (headFullLength + searchStart >= info.Length - FPS_BUFFER_END_LENGTH)
        {
            // Once the cursor reaches the END marker, this call and all later ones return
            // READ_ERROR_END until PlayReset.
            readEnd = true;
            return ReadError.READ_ERROR_END;
        }

        //触及缓存区末尾或文件末尾处理
        if (searchStart + (frameLength) >= block ) {
            // When less than one full frame is left in the buffer, the next block is loaded from
            // the current cursor, unless this buffer already reaches the end of the frame data.
            if (headFullLength + _data.Length != info.Length - FPS_BUFFER_END_LENGTH)
            {
                //缓存区未到文件末尾
                headFullLength = fileStartIndex + regionTotal + searchStart;
                // Moves the consumed bytes into regionTotal so later calls compute the new
                // buffer's file offset.
                regionTotal += searchStart;
                _data = null;                     //释放旧的缓存
                searchStart = 0;
                prewFpsIndex = 0;
                fStream = info.OpenRead();
                if (fStream == null)
                {
                    return ReadError.READ_ERROR_UNKNOW;
                }

                fStream.Seek(headFullLength, SeekOrigin.Begin);
                if (headFullLength + block > info.Length - FPS_BUFFER_END_LENGTH)
                {
                    block = (int)(info.Length - FPS_BUFFER_END_LENGTH - headFullLength);
                }
                _data = new byte[block];
                //读取数据
                fStream.Read(_data, 0, block);
            }
        }
        if (_data == null)
        {
            fStream.Close();
            fStream.Dispose();
            return ReadError.READ_ERROR_OUT_OF_MEMORY;
        }

        // In a buffer that stops short of the frame data's end, scanning halts one largest frame
        // early so a frame cut off at the buffer edge is never parsed.
        int end = 
            headFullLength + _data.Length == info.Length - FPS_BUFFER_END_LENGTH ? _data.Length : _data.Length - 10 - carNum * FPS_BUFFER_BODY_LENGTH;

        while (searchStart < end)
        {
            if (pbdata.Count > 0) {
                pbdata.Clear();
            }
            // Each frame starts with its recorded race time.
            float currentTime = GetCurrentTime(ref searchStart);
            for (int i = 0; i < carNum; i++)
            {
                PBData pbd = new PBData();
                byte flag = ReadByte(ref searchStart);
                pbd.World = ReadVector(ref searchStart);
                // A hidden car has only a position; its other fields keep their defaults.
                pbd.Hide = (flag & 0X80) == 0;
                if (!pbd.Hide)
                {
                    pbd.CarBrake = (flag & 0X40) != 0;
                    pbd.CarRadialBlur = (flag & 0X20) != 0;
                    pbd.IsDrift = (flag & 0X10) != 0;
                    pbd.FlagNitro = flag & 0X07;
                    pbd.Rotate = ReadVector(ref searchStart);

                    // Reverses the writer's encodings: (angle + 90) × 100 for drift and signed
                    // hundredths for steering.
                    pbd.DriftAngle = Readushort(ref searchStart) / 100.0f - 90;
                    pbd.CarSteer = (sbyte)ReadByte(ref searchStart) / 100.0f;

                    // The player's trailing bytes are read after the last car's record, and only
                    // when that record is visible.
                    if (i == carNum - 1) {
                        pbd.DriftNitroProgress = ReadByte(ref searchStart) / 100.0f;
                        pbd.NitroCoolTime = ReadByte(ref searchStart) / 100.0f;
                        pbd.StockNitroProgress = ReadByte(ref searchStart) / 100.0f;
                        pbd.CurrentSpeed = Readushort(ref searchStart) / 100.0f;
                        pbd.CurrentTime = currentTime;
                        flag = ReadByte(ref searchStart);
                        ReadNitroState(flag, ref nitroList);
                    }
                }
                pbdata.Add(pbd);
            }

            // In skip mode, leading frames with time zero are kept as the previous frame and
            // passed over.
            if (skip && currentTime == 0) {
                if (prewList == null) {
                    prewList = new ArrayList();
                }
                prewList.Clear();
                prewList.AddRange(pbdata);
                prewFpsIndex = searchStart;
                continue;
            }
            
            //第一帧
            if (time == 0 && currentTime == 0)
            {
                // Asking for time zero returns the first zero-time frame.
                if (prewList == null) {
                    prewList = new ArrayList();
                }
                prewList.Clear();
                prewList.AddRange(pbdata);
                prewFpsIndex = searchStart;
                break;
            }


            //当前fps时间在播放时间之前0-n
            if (time >= ((PBData)prewList[carNum - 1]).CurrentTime && time < currentTime)
            {
                // The wanted time lies between the previous frame and this one, so the previous
                // frame is returned and the cursor rewinds to just after it. The next call then
                // re-reads the frame that was passed over.
                searchStart = prewFpsIndex; //切换成前一帧数据
                pbdata.Clear();
                pbdata.AddRange(prewList);
                break;
            }

            //当前fps时间在播放时间之后0-n
            if (time >= currentTime)
            {
                // The frame is at or before the wanted time: it becomes the previous frame and the
                // scan goes on.
                prewList.Clear();
                prewList.AddRange(pbdata);
                prewFpsIndex = searchStart; //当前帧
                continue;
            }
        }
        
        // A stream is open only if this call loaded a buffer.
        if (fStream != null)
        {
            fStream.Close();
            fStream.Dispose();
        }

        return ReadError.READ_ERROR_NONE;
    }
}
