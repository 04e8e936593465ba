/*
 * Holds the editable device settings as param_ fields and turns them into one byte telegram.
 * toFSKByteArray first runs transpose, which copies the settings into P_* packet objects, and then
 * getByteList, which reads only those objects. getByteList appends four fixed blocks, then each
 * present optional block in a fixed order, recording every block's length. It then builds a header
 * of block counts and lengths with its own checksum. Finally it frames the header, a copy of the
 * header and the data with a start byte, a little-endian length and a final checksum.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using System.Linq;

namespace DrabeTro
{
    public class ZENVETOConf
    {
        /// <summary>
        /// These packet objects are rebuilt by transpose and read by getByteList. All are null
        /// until the first transpose, and getByteList reads p_PIN without a null check, so
        /// getByteList must not run first.
        /// </summary>
        public P_PIN p_PIN;
        public P_NumberDoorOpener p_NumberDoorOpener;
        public P_NumberLight p_NumberLight;
        public P_BellOnCall p_BellOnCall;
        public P_LightOnButton p_LightOnButton;
        public P_ButtonSound p_ButtonSound;
        public P_ButtonSwitchFrequency p_ButtonSwitchFrequency;
        public P_AdditionalBell p_AdditionBell;
        public P_MaximumCallDuration p_MaximumCallDuration;
        public P_SensorAreaFunction p_SensorAreaFunction;
        public P_DoorOpenerAutomation p_DoorOpenerAutomation;
        public P_AudioSettings p_AudioSettings;
        public P_TimingSettings p_TimingSettings;
        public P_SpeakerMute p_SpeakerMute;
        public P_ConnectionTone p_ConnectionTone;
        public P_NewPIN p_NewPIN;

        /// <summary>
        /// Holds one entry per non-null element of param_Codes, in array order.
        /// </summary>
        public List<P_Code> p_Codes;

        //Parameters
        //------------------------
        public P_CallTarget[] p_CallTargets = new P_CallTarget[5];
        public string param_PIN;
        /// <summary>
        /// Index i becomes the call target's Index. A null entry removes that target, but an empty
        /// string still yields one.
        /// </summary>
        public string[] param_Calltarget = new string[5];
        public string param_NumberDooropener;
        public string param_NumberLight;
        public bool param_BellOutOnCall;
        /// <summary>
        /// The per-button arrays keep the fixed lengths set here. If one is set to null or made
        /// empty, transpose keeps the earlier packet object instead of clearing it.
        /// </summary>
        public bool[] param_LightOnButton = new bool[5];
        public bool[] param_ButtonSound = new bool[5];
        public byte[] param_ButtonSwitchFrequency = new byte[5];
        public bool[] param_AdditonalBell = new bool[5];
        public byte[] param_MaximumCallDuration = new byte[5]; //1 to 254 (6 bis 250 sec) 255 -->255sec
        public byte[] param_SensorAreas = new byte[4];
        public bool[] param_AutomaticDoorOpener = new bool[4];
        public byte param_rxgain;//0 to 254 !!
        public byte param_envnoise; // 1 to 254
        public byte param_MaximumTalkTime; //0 to 254
        public byte param_CallSignalingDuration; //0 to 254
        public byte param_CallDelay; //0 to 254
        public byte param_Hook; //0 to 254
        public byte param_LightDelay; //0 to 254
        public byte param_DoorDelay; //0 to 254
        public byte param_TalkEndAfterDoorOpen; //0 to 254
        public bool param_SpeakerMute;
        public bool param_ConnectionTone;
        /// <summary>
        /// Holds up to ten codes. Null slots are skipped, and each code's time array needs at least
        /// as many entries as its func array.
        /// </summary>
        public ZENVETOCode[] param_Codes = new ZENVETOCode[10];
        public string param_NewPIN;

        //--------------------------

        private byte[] param_Identifier = { 2, 0x09, (byte)'A', (byte)'U', (byte)'T', (byte)'F', (byte)'S', (byte)'A', (byte)'n', (byte)'G', (byte)'l', 0x10 };
        /// <summary>
        /// Sent unchanged as the second block, after the identifier.
        /// </summary>
        private byte[] param_SWVersion = { 3, 2, 1, 0x42, 0xB8 };
        /// <summary>
        /// Sent unchanged as the fourth block, after the PIN.
        /// </summary>
        private byte[] param_repeatIndex = { 0x17, 4, 0, (byte)'X', (byte)'Y', (byte)'Z', 0xDA}; //no reapeating all messages in buffer;


        /// <summary>
        /// Returns the whole telegram: 0x55, two length bytes, the header twice, the data blocks
        /// and one checksum byte. Each call rebuilds the packets from the current param_ fields.
        /// </summary>
        public Byte[] toFSKByteArray()
        {
            // Without transpose, edits to param_ fields would not reach the output, since
            // getByteList reads only the p_ objects.
            transpose();
            return getByteList().ToArray();
        }

        /// <summary>
        /// Copies the editable param_ fields into packet objects. Call targets, the door opener and
        /// light numbers, PIN and codes are reset each time; the other optional blocks keep their
        /// earlier object when their source is empty.
        /// </summary>
        private void transpose()
        {
            //package in P_* structure
            p_PIN = new P_PIN();
            // The PIN packet is always created, even when param_PIN is null.
            p_PIN.Value = param_PIN;
            for (byte i=0; i< 5; i++)
            {
                if (param_Calltarget[i] != null)
                {
                    p_CallTargets[i] = new P_CallTarget();
                    p_CallTargets[i].Index = i;
                    p_CallTargets[i].Value = param_Calltarget[i];
                }
                else
                {
                    p_CallTargets[i] = null;
                }
                   
            }
            // Unlike call targets, these two numbers are dropped when empty as well as when null.
            if (param_NumberDooropener != null && param_NumberDooropener.Length > 0)
            {
                p_NumberDoorOpener = new P_NumberDoorOpener();
                p_NumberDoorOpener.Value = param_NumberDooropener;
            }
            else
            {
                p_NumberDoorOpener = null;
            }

            if (param_NumberLight != null && param_NumberLight.Length > 0)
            {
                p_NumberLight = new P_NumberLight();
                p_NumberLight.Value = param_NumberLight;
            }
            else
            {
                p_NumberLight = null;
            }

            // The bell, audio, timing, speaker and tone packets are created on every call, so
            // their blocks are always sent.
            p_BellOnCall = new P_BellOnCall();
            p_BellOnCall.Value = param_BellOutOnCall;

            if (param_LightOnButton != null && param_LightOnButton.Length != 0)
            {
                p_LightOnButton = new P_LightOnButton();
                p_LightOnButton.Value = param_LightOnButton;
            }

            if (param_ButtonSound != null && param_ButtonSound.Length != 0)
            {
                p_ButtonSound = new P_ButtonSound();
                p_ButtonSound.Value = param_ButtonSound;
            }

            if (param_ButtonSwitchFrequency != null && param_ButtonSwitchFrequency.Length != 0)
            {
                p_ButtonSwitchFrequency = new P_ButtonSwitchFrequency();
                p_ButtonSwitchFrequency.Value = param_ButtonSwitchFrequency;
            }
            if (param_AdditonalBell != null && param_AdditonalBell.Length != 0)
            {
                p_AdditionBell = new P_AdditionalBell();
                p_AdditionBell.Value = param_AdditonalBell;
            }
            if (param_MaximumCallDuration != null && param_MaximumCallDuration.Length != 0)
            {
                p_MaximumCallDuration = new P_MaximumCallDuration();
                p_MaximumCallDuration.Value = param_MaximumCallDuration;
            }
            if (param_SensorAreas != null && param_SensorAreas.Length != 0)
            {
                p_SensorAreaFunction = new P_SensorAreaFunction();
                p_SensorAreaFunction.Value = param_SensorAreas;
            }
            if (param_AutomaticDoorOpener != null && param_AutomaticDoorOpener.Length != 0)
            {
                p_DoorOpenerAutomation = new P_DoorOpenerAutomation();
                p_DoorOpenerAutomation.Value = param_AutomaticDoorOpener;
            }

            // A null new PIN keeps any earlier packet.
            if (param_NewPIN != null)
            {
                p_NewPIN = new P_NewPIN();
                p_NewPIN.Value = param_NewPIN;
            }


            p_AudioSettings = new P_AudioSettings();
            p_AudioSettings.Value = new AudioSettingsData();
            p_AudioSettings.Value.RxGain = param_rxgain;
            p_AudioSettings.Value.EnvNoise = param_envnoise;
            // Speaker volume is fixed at 255 and has no param_ field.
            p_AudioSettings.Value.SpeakerVolume = 255;

            p_TimingSettings = new P_TimingSettings();
            p_TimingSettings.Value = new TimingSettingsData();
            p_TimingSettings.Value.MaximumTalkTime = param_MaximumTalkTime;
            p_TimingSettings.Value.CallSignalingDuration = param_CallSignalingDuration;
            p_TimingSettings.Value.CallDelay = param_CallDelay;
            p_TimingSettings.Value.Hook = param_Hook;
            p_TimingSettings.Value.LightDelay = param_LightDelay;
            p_TimingSettings.Value.DoorDelay = param_DoorDelay;
            p_TimingSettings.Value.TalkEndAfterDoorOpen = param_TalkEndAfterDoorOpen;

            p_SpeakerMute = new P_SpeakerMute();
            p_SpeakerMute.Value = param_SpeakerMute;

            p_ConnectionTone = new P_ConnectionTone();
            p_ConnectionTone.Value = param_ConnectionTone;

            // The list is rebuilt on every call, so removed codes disappear from the output.
            p_Codes = new List<P_Code>();
            foreach(ZENVETOCode param in param_Codes)
            {
                if (param != null)
                {
                    P_Code temp = new P_Code();
                    temp.Value = new ZENVETO_Code();
                    temp.Value.Code = param.code;
                    temp.Value.Frequency = new List<ZENVETOCodeFrequency>();
                    // Adds one frequency entry per func byte, taking its duration from time at the
                    // same index.
                    for (int i = 0; i < param.func.Length; i++)
                    {
                        temp.Value.Frequency.Add(new ZENVETOCodeFrequency
                        {
                            Duration = param.time[i],
                            Frequency = param.func[i]
                        });
                    }
                    p_Codes.Add(temp);
                }
            }

        }

        
        /// <summary>
        /// Builds the data blocks into bytedata and, in parallel, one length byte per block into
        /// telegramLength, so the size of block i is telegramLength[i].
        /// </summary>
        private List<Byte> getByteList()
        {
            List<Byte> bytedata = new List<Byte>();
            List<Byte> telegramLength = new List<byte>();

            // Identifier, software version, PIN and repeat index are always the first four blocks.
            bytedata.AddRange(param_Identifier);
            telegramLength.Add((byte)(param_Identifier.Length));


            bytedata.AddRange(param_SWVersion);
            telegramLength.Add((byte)(param_SWVersion.Length));

            //PIN (4-10)
            List<Byte> temp_PIN = p_PIN.toFSKByteList();
            bytedata.AddRange(temp_PIN);
            // Lengths are cast to byte, so a block of 256 bytes or more would be recorded modulo
            // 256.
            telegramLength.Add((byte)(temp_PIN.ToArray().Length));

            //repetition index
            bytedata.AddRange(this.param_repeatIndex);
            telegramLength.Add((byte)(this.param_repeatIndex.Length));

            //telephon numbers for outdoor station call button 1-4
            if (this.p_CallTargets != null && this.p_CallTargets.Length !=0)
            {
                // Targets are sent in index order. Null slots and null values add no block, so the
                // block count varies.
                foreach (P_CallTarget element in p_CallTargets)
                {
                    if (element != null)
                    {   
                        if (element.Value != null)
                        {
                            List<byte> temp = element.toFSKByteList();
                            bytedata.AddRange(temp);
                            telegramLength.Add((byte)(temp.ToArray().Length));
                        }     
                    }
                }
            }

            //telephone Number doberopener
            if (p_NumberDoorOpener != null && p_NumberDoorOpener.Value.Length > 0)
            {
                // The door opener and light numbers are each sent only when non-empty.
                List<byte> temp_callTarget = p_NumberDoorOpener.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //telephone Number light
            if (p_NumberLight != null && p_NumberLight.Value.Length > 0)
            {
                List<byte> temp_callTarget = p_NumberLight.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //bell out on call
            if (p_BellOnCall != null)
            {
                List<byte> temp_callTarget = p_BellOnCall.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //list<bool> 5 elements
            if (p_LightOnButton != null && p_LightOnButton.Value.Length != 0)
            {
                // Each per-button block is sent when its packet exists with a non-empty value, in
                // the order listed here.
                List<byte> temp_callTarget = p_LightOnButton.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //list<bool> 5 elements
            if (p_ButtonSound != null && p_ButtonSound.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_ButtonSound.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 5 elements
            if (p_ButtonSwitchFrequency != null && p_ButtonSwitchFrequency.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_ButtonSwitchFrequency.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 5 elements
            if (p_AdditionBell != null && p_AdditionBell.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_AdditionBell.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 5 elements
            if (p_MaximumCallDuration != null && p_MaximumCallDuration.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_MaximumCallDuration.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 4 elements
            if (p_SensorAreaFunction != null && p_SensorAreaFunction.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_SensorAreaFunction.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 4 elements
            if (p_DoorOpenerAutomation != null && p_DoorOpenerAutomation.Value.Length != 0)
            {
                List<byte> temp_callTarget = p_DoorOpenerAutomation.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //List<byte> 6 elements
            if (p_AudioSettings != null)
            {
                List<byte> temp_callTarget = p_AudioSettings.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }
            //List<byte> 7 elements
            if (p_TimingSettings != null)
            {
                List<byte> temp_callTarget = p_TimingSettings.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }
            //parameter on/off speaker connection
            if (p_SpeakerMute != null)
            {
                List<byte> temp_callTarget = p_SpeakerMute.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //parameter on/off connection tone from speaker
            if (p_ConnectionTone != null)
            {
                List<byte> temp_callTarget = p_ConnectionTone.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
            }

            //codes
            if (p_Codes != null && p_Codes.ToArray().Length != 0)
            {
                foreach (P_Code code in p_Codes)
                {
                    // Each code is its own block, so ten codes add ten length bytes.
                    List<byte> temp_callTarget = code.toFSKByteList();
                    bytedata.AddRange(temp_callTarget);
                    telegramLength.Add((byte)(temp_callTarget.ToArray().Length));
                }
            }

            //new PIN
            if (p_NewPIN != null && p_NewPIN.Value.Length > 3 && p_NewPIN.Value!= "0000")
            {
                // The new PIN is sent last, and only when it is longer than three characters and
                // not "0000".
                List<byte> temp_callTarget = p_NewPIN.toFSKByteList();
                bytedata.AddRange(temp_callTarget);
                telegramLength.Add((byte)(temp_callTarget.ToArray().Length));

            }

            List<byte> payload = new List<byte>();

            //setting telegram header
            List<byte> telegram = new List<byte>();

            // The header is 0x01, then N + 2, N + 5 and N + 5 for N blocks, then the N lengths;
            // with 16 blocks it starts 01 12 15 15.
            telegram.Add(0x01);
            telegram.Add((byte)(telegramLength.ToArray().Length + 2));
            telegram.Add((byte)(telegramLength.ToArray().Length + 5));
            telegram.Add((byte)(telegramLength.ToArray().Length + 5));

            telegram.AddRange(telegramLength);

            // The checksum is the low byte of the negated sum, so the header bytes plus the
            // checksum sum to 0 modulo 256. A sum of 0x1234 gives 0xCC, and 0x34 + 0xCC = 0x100.
            int ret = 0;
            foreach (byte headerByte in telegram)
            {
                ret += headerByte;

            }
            //make checksum   (0xFF - (Summe der Telegrammbytes wo bei überlauf abgeschnitten wird)) + 1 = CRC
            ret = ~ret;
            ret++;

            // The checksum is added after summing, so it is not part of its own sum. It is still
            // part of the header that is sent and counted in the length.
            telegram.Add((byte)ret);


            // The length counts both header copies and the data, but not the start byte, the two
            // length bytes or the final checksum. A 21-byte header and 300 data bytes give 42 +
            // 300 = 342, sent as 0x56 then 0x01. Values above 65535 wrap.
            UInt16 length = (UInt16)(telegram.ToArray().Length * 2 + bytedata.ToArray().Length);
            byte temp_l = (byte)length;
            byte temp_h = (byte)(length >> 8);
            


            // 0x55 marks the start and is included in the final checksum.
            payload.Add(0x55);

            payload.Add(temp_l);
            payload.Add(temp_h);
            payload.AddRange(telegram);
            // The header is sent twice in a row.
            payload.AddRange(telegram);
            payload.AddRange(bytedata);


            // The second checksum covers everything from 0x55 onward, so all payload bytes,
            // including the final one, sum to 0 modulo 256.
            ret = 0;
            foreach (byte payloadByte in payload)
            {
                ret += payloadByte;

            }

            //make checksum   (0xFF - (Summe der Telegrammbytes wo bei überlauf abgeschnitten wird)) + 1 = CRC
            ret = ~ret;
            ret++;

            payload.Add((byte)ret);
            return payload;
        }

        /// <summary>
        /// Copies the string's UTF-16 code units as raw bytes, two per character, in machine byte
        /// order; on a little-endian machine "AB" gives 41 00 42 00.
        /// </summary>
        static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
