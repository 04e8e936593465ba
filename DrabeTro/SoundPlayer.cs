/*
 * Turns a byte array into 16-bit sine-wave FSK audio and passes it, with the platform sample rate,
 * to the platform sound player. Each byte gets four check bits, is framed as 14 bits and follows a
 * fixed preamble. The bit stream then drives a phase accumulator over a sine table, ramping each
 * tone change in over several samples. The result is padded with silence at the start and on both
 * ends. TransmissionSpeed is shared static state that selects the bit rate for every later call.
 */
using System;
using Xamarin.Forms;

namespace DrabeTro
{
	class SoundPlayer
	{
		public static byte TransmissionSpeed {
			get { return SoundPlayer.transmissionSpeed; }
			// Values past the last baudrates index are never stored: they clamp to the last index,
			// except that a current speed of 0 stays 0.
			set {
				if(value > SoundPlayer.baudrates.Length - 1) {
					if(SoundPlayer.transmissionSpeed != 0)
						SoundPlayer.transmissionSpeed = (byte)(SoundPlayer.baudrates.Length - 1);
				} else {
					SoundPlayer.transmissionSpeed = value;
				}
			}
		}

		private static readonly double[] baudrates = {
			170.0,
			212.5,
			340.0,
			425.0,
			680.0,
			850.0,
			1133.0
		};
		private static byte transmissionSpeed = (byte)(SoundPlayer.baudrates.Length - 1);

		public static readonly UInt16[] ecc_gen = {
			0x300,
			0x500,
			0x600,
			0x700,
			0x900,
			0xa00,
			0xb00,
			0xc00
		};

		public static void playFSK(Byte[] input_array)

		{

			int samplerate = DependencyService.Get<IPlatformSoundPlayer>().GetSampleRate();
		
			int space = 1300;
			int mark = 2100;
			double baudrate = SoundPlayer.baudrates[SoundPlayer.TransmissionSpeed];

			int bit_gap_ms = 50;
			int pause_ms = 300;
			const int lut_precision_in_bits = 16;
			const int lut_size = (1 << lut_precision_in_bits) * 2;

			// These are phase steps per sample into the sine table; at 44100 Hz they are 131072 *
			// 1300 / 44100 = 3863 and 131072 * 2100 / 44100 = 6241.
			int omega_space = lut_size * space / samplerate;
			int omega_mark = lut_size * mark / samplerate;
            const int nco_precision_in_bits = 8;
			const int nco_base = 1 << nco_precision_in_bits;
			// Samples per bit in 8.8 fixed point; at 44100 Hz and 1133 baud this is 11289600 /
			// 1133 ≈ 9964, about 38.9 samples.
			double nco_increment = (samplerate << nco_precision_in_bits) / baudrate;

			// Length of the tone ramp between bits; at 44100 Hz and 1133 baud it is 2205000 /
			// 113300 ≈ 19.5, used as 19 samples.
			double bit_gap_in_samples = samplerate * bit_gap_ms / (baudrate * 100);
			double pause_in_samples = samplerate * pause_ms / 1000;

			bool[] phase_change_pattern = new bool[232];

			for (int i = 0; i < phase_change_pattern.Length; i += 2) {
				phase_change_pattern[i + 0] = false;
				phase_change_pattern[i + 1] = true;
			}

			bool[] mark_space_indication = new bool[168];

			for (int i = 0; i < mark_space_indication.Length; i++) {
				mark_space_indication[i] = true;
			}




			UInt16[] data_with_ecc = new UInt16[input_array.Length];

			for (int i = 0; i < input_array.Length; i++) {
				UInt16 temp = input_array[i];
				UInt16 ecc = 0;

				UInt16 data_copy = input_array[i];
				// Each set bit j XORs in ecc_gen[j]; the table only sets bits 8 to 11, so the low
				// byte stays intact. For 0x03, 0x300 ^ 0x500 = 0x600 gives the word 0x603.
				for (UInt16 j = 0, mask = 1; j < 8; j++) {
					if ((temp & mask) > 0) {
						ecc ^= SoundPlayer.ecc_gen[j];
					}
					mask <<= 1;
				}
				data_with_ecc[i] = (UInt16)(data_copy | ecc);
			}

			bool[] phase_information = new bool[data_with_ecc.Length * 14];

			// Each word becomes 14 bits: a false start bit, the 12 data and check bits lowest
			// first, and a true stop bit.
			for (int i = 0; i < data_with_ecc.Length; i++) {
				phase_information[14 * i + 0] = false;
				if ((data_with_ecc[i] & 0x0001) == 0x0001) {
					phase_information[14 * i + 1] = true;
				} else {
					phase_information[14 * i + 1] = false;
				}

				if ((data_with_ecc[i] & 0x0002) == 0x0002) {
					phase_information[14 * i + 2] = true;
				} else {
					phase_information[14 * i + 2] = false;
				}

				if ((data_with_ecc[i] & 0x0004) == 0x0004) {
					phase_information[14 * i + 3] = true;
				} else {
					phase_information[14 * i + 3] = false;
				}
				if ((data_with_ecc[i] & 0x0008) == 0x0008) {
					phase_information[14 * i + 4] = true;
				} else {
					phase_information[14 * i + 4] = false;
				}

				if ((data_with_ecc[i] & 0x0010) == 0x0010) {
					phase_information[14 * i + 5] = true;
				} else {
					phase_information[14 * i + 5] = false;
				}

				if ((data_with_ecc[i] & 0x0020) == 0x0020) {
					phase_information[14 * i + 6] = true;
				} else {
					phase_information[14 * i + 6] = false;
				}

				if ((data_with_ecc[i] & 0x0040) == 0x0040) {
					phase_information[14 * i + 7] = true;
				} else {
					phase_information[14 * i + 7] = false;
				}

				if ((data_with_ecc[i] & 0x0080) == 0x0080) {
					phase_information[14 * i + 8] = true;
				} else {
					phase_information[14 * i + 8] = false;
				}

				if ((data_with_ecc[i] & 0x0100) == 0x0100) {
					phase_information[14 * i + 9] = true;
				} else {
					phase_information[14 * i + 9] = false;
				}

				if ((data_with_ecc[i] & 0x0200) == 0x0200) {
					phase_information[14 * i + 10] = true;
				} else {
					phase_information[14 * i + 10] = false;
				}

				if ((data_with_ecc[i] & 0x0400) == 0x0400) {
					phase_information[14 * i + 11] = true;
				} else {
					phase_information[14 * i + 11] = false;
				}

				if ((data_with_ecc[i] & 0x0800) == 0x0800) {
					phase_information[14 * i + 12] = true;
				} else {
					phase_information[14 * i + 12] = false;
				}

				phase_information[14 * i + 13] = true;

			}

          
            bool[] data_to_modulate = new bool[phase_change_pattern.Length +mark_space_indication.Length+ phase_information.Length];
			System.Buffer.BlockCopy(phase_change_pattern, 0, data_to_modulate, 0, phase_change_pattern.Length);
            System.Buffer.BlockCopy(mark_space_indication, 0, data_to_modulate, phase_change_pattern.Length, mark_space_indication.Length);
            System.Buffer.BlockCopy(phase_information, 0, data_to_modulate, phase_change_pattern.Length + mark_space_indication.Length, phase_information.Length);

			 
			// The size is counted in samples, with one spare sample per bit to absorb fractional
			// bit lengths; fsk_array doubles it for two bytes per sample and adds the leading
			// pause.
			int buffer_size_in_bytes = (int)(data_to_modulate.Length * ((samplerate / baudrate) + 1));
			short[] lut = new short[lut_size];
			for (int i = 0; i < lut_size; i++) {
				lut[i] = (short)(Math.Sin(2 * Math.PI * i / lut_size) * 30000);
			}

			
			byte[] fsk_array = new byte[(int)((buffer_size_in_bytes+pause_in_samples)*2)];
            
		
			int if_count = 0;
			UInt32 nco = 0;
			int fsk_array_count = 0;

			int delta = 0, prev_delta = 0;
			while (fsk_array_count < pause_in_samples * 2) {
				fsk_array[fsk_array_count++] = 0;
				fsk_array[fsk_array_count++] = 0;
				}
			
			for (int i = 0; i < data_to_modulate.Length; i++) {
				// A true bit selects the 1300 Hz space step and a false bit the 2100 Hz mark step.
				int omega = data_to_modulate[i] ? omega_space : omega_mark;
				int bit_count = (int)bit_gap_in_samples - 1;
				delta = (omega + (prev_delta * bit_count)) / (int)bit_gap_in_samples;
				nco += (uint)(if_count * prev_delta >> nco_precision_in_bits);
				nco += (uint)((nco_base - if_count) * delta >> nco_precision_in_bits);
				// Masking wraps the phase because lut_size is the power of two 131072.
				nco &= lut_size - 1;
				short data = lut[nco];
				fsk_array[fsk_array_count++] = (byte)((data & 0xFF00) >> 8);
				fsk_array[fsk_array_count++] = (byte)(data & 0x00FF);
				// One sample was just written. The accumulator keeps the fractional remainder of
				// samples per bit, so the loop writes the rest and bit lengths average out to
				// samplerate / baudrate.
				if_count += (int)(nco_increment - nco_base);
				for (; if_count >= nco_base; if_count -= nco_base) {
					if (bit_count >= 0) {
						// During the first ramp samples of a bit, the step moves linearly from the
						// previous tone's step to the new one.
						delta = (omega * ((int)bit_gap_in_samples - bit_count) + prev_delta * bit_count) / (int)bit_gap_in_samples;
						bit_count--;
					}
					nco += (uint)delta;
					nco &= lut_size - 1;
					data = lut[nco];
					fsk_array[fsk_array_count++] = (byte)((data & 0xFF00) >> 8);
					fsk_array[fsk_array_count++] = (byte)(data & 0x00FF);
				}

				prev_delta = delta;
				
			}
			fsk_array_count /= 2;

			//swap the bytes high low to system compatibility;

			for (int i=0; i <fsk_array.Length; i = i+2)
			{
				// Samples were written high byte first; swapping each pair leaves them low byte
				// first.
				byte temp = fsk_array[i]; //swap values
				fsk_array[i] = fsk_array[i + 1];
				fsk_array[i + 1] = temp;
			}


			// samplerate * 2 bytes hold samplerate 16-bit samples of silence, placed before and
			// after the tone.
			byte[] empty_pause = new byte[samplerate*2];

			for (int i = 0; i < empty_pause.Length; i++)
            {
				empty_pause[i] = 0;	
            }
			byte[] complete_transmitting_data = new byte[(empty_pause.Length*2)+fsk_array.Length];

            System.Buffer.BlockCopy(empty_pause, 0, complete_transmitting_data, 0, empty_pause.Length);
			System.Buffer.BlockCopy(fsk_array, 0, complete_transmitting_data, empty_pause.Length, fsk_array.Length);
			System.Buffer.BlockCopy(empty_pause, 0, complete_transmitting_data, empty_pause.Length + fsk_array.Length, empty_pause.Length);

			DependencyService.Get<IPlatformSoundPlayer>().PlaySound(samplerate, complete_transmitting_data);
        }
    }
}
