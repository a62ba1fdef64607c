using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Text;
using System.Web.Services.Protocols;
using System.Data;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using Rebex.Net;
using System.Diagnostics.CodeAnalysis;
using TalleRel.AddressBook;
using TalleRel.Common;


namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
		/// Start Serial Scale Thread.
		/// </summary>
		private void StartSerialScaleThread()
		{
			// Only one monitor thread may run at a time, so any previous one is aborted before a
			// new one is built. The display cycle counter restarts at zero with it.
			if (ScaleThread != null)
				ScaleThread.Abort();
			scalecycle = 0;

			MainStatusLBL2.Text = "";

			// This must come before the open below. It closes any open port and replaces MyComm
			// with a freshly configured instance.
			SetUpSerialScale();            //For JustinIO.CommPort class. 

			if (ActiveProfile.bKeepCommPortOpen)
			{
				try
				{
					MyComm.Open();             
				}
				catch 
				{
					// The port number and scale name go into the message, so the user can check
					// the profile settings.
					uint iser = GetLastError();
					MessageBox.Show("Could not open serial port! MyComm.Open() failed: " + iser.ToString() + 
						"\nHave you specified the correct port (" + ActiveProfile.ScalePort +
						")?  Is the scale turned on?", "Scale Error for " + ActiveProfile.ScaleName + "!");
					PoundsLabel2.Text = "---";
					OuncesLabel2.Text = "--.-";
					MainStatusLBL2.Text = "Could not open comm port!";

					return;
				}
				// This lets the form repaint and handle pending messages after the blocking open,
				// before the thread starts.
				Application.DoEvents();
			}

			ScaleThread = new Thread(this.MonitorSerialScale);
			ScaleThread.IsBackground = true;
			// The monitor thread runs in a single-threaded apartment. It is a background thread,
			// so it never keeps the process alive on exit.
			ScaleThread.SetApartmentState(ApartmentState.STA);		
			ScaleThread.Start();
		}



		/// <summary>
		/// Start Serial Scale Thread.  
		/// Note: This function uses the LoMan.IO.SerialStream i/o class instead of the JustinIO.CommPort i/o class.
		/// </summary>
		private void StartSerialScaleThreadLoMan()
		{
			if (ScaleThread != null)
				ScaleThread.Abort();
			scalecycle = 0;

			MainStatusLBL2.Text = "";

			if (ActiveProfile.bKeepCommPortOpen)
			{
				try
				{
					// For this stream class, opening the port happens inside the setup call, so
					// the setup itself is inside the try block.
					SetUpSerialScaleLoMan();				
				}
				catch 
				{
					uint iser = GetLastError();
					MessageBox.Show("Could not open serial port! MySerialStream.Open() failed: " + iser.ToString() + 
						"\nHave you specified the correct port (" + ActiveProfile.ScalePort +
						")?  Is the scale turned on?", "Scale Error for " + ActiveProfile.ScaleName + "!");
					PoundsLabel2.Text = "---";
					OuncesLabel2.Text = "--.-";
					MainStatusLBL2.Text = "Could not open comm port!";

					return;
				}
				Application.DoEvents();

				// Stale bytes buffered before the thread starts are dropped, so the first reading
				// is current.
				MySerialStream.PurgeRead();
				MySerialStream.Flush();
			}

			ScaleThread = new Thread(this.MonitorSerialScaleLoMan);
			ScaleThread.IsBackground = true;			
			ScaleThread.Start();
		}



		/// <summary>
		/// Setup serial port attributes.
		/// Note: This function uses the JustinIO.CommPort i/o class.
		/// </summary>
		private void SetUpSerialScale()
		{ 			
			if (MyComm != null && MyComm.Opened == true)
				MyComm.Close();
			// A new port object is created on every setup. Settings from a previous scale never
			// carry over.
			MyComm = new JustinIO.CommPort();

			// The first three characters of the port name are dropped and the rest is parsed as
			// the port number, so "COM3" gives 3. A name without a numeric tail throws here.
			MyComm.PortNum = System.Int32.Parse(ActiveProfile.ScalePort.Remove(0,3));
			MyComm.ReadTimeout = 500;
			int lScaleBaudRate;
            // A missing or non-numeric baud rate becomes 0. That makes every branch below fall
            // back to its model's default rate.
            try { lScaleBaudRate = System.Convert.ToInt32(ActiveProfile.ScaleBaudRate); }
            catch { lScaleBaudRate = 0; }

			// Order matters. Prefix tests such as "Fairbanks" or "Weigh-Tronix 78xx" catch every
			// name that starts with them, while Mettler/Toledo and the Weigh-Tronix 76xx variants
			// need exact matches. Any unmatched name gets 2400-8-None-1.
			if (ActiveProfile.ScaleName.StartsWith("Fairbanks"))
			{
				MyComm.Parity = JustinIO.Parityv.Odd;
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.Two;				
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo"))
			{
				MyComm.Parity = JustinIO.Parityv.Even;		
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo PS (9600-7-Odd-2)"))
			{
				MyComm.Parity = JustinIO.Parityv.Odd;
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.Two;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo PS (9600-8-None-1)"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - FedEx"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 1200;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - UPS"))
			{
				MyComm.Parity = JustinIO.Parityv.Odd;
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.Two;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Weigh-Tronix 76xx"))
			{
				MyComm.Parity = JustinIO.Parityv.Even;
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Weigh-Tronix 76xx (9600-8-N-1)"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Weigh-Tronix 78xx"))
			{
				MyComm.Parity = JustinIO.Parityv.Even;
				MyComm.ByteSize = 7;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Quatalix 22 lbs."))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 2400;
			}			
			else if (ActiveProfile.ScaleName.StartsWith("Salter"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.Two;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 2400;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Detecto"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 9600;
			}
			else if (ActiveProfile.ScaleName.StartsWith("FreightMaster 150"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 2400;
			}
			else if (ActiveProfile.ScaleName.Equals("Adam CPWplus-150"))
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 2400;
			}
			else
			{
				MyComm.Parity = JustinIO.Parityv.None;
				MyComm.ByteSize = 8;
				MyComm.StopBits = JustinIO.StopBitsv.One;
                if (lScaleBaudRate > 0) MyComm.BaudRate = lScaleBaudRate;
                else MyComm.BaudRate = 2400;
			}
		}

	
		/// <summary>
		/// Setup serial port attributes.
		/// Note: This function uses the LoMan.IO.SerialStream i/o class instead of the JustinIO.CommPort i/o class.
		/// </summary>
		private void SetUpSerialScaleLoMan()
		{
            // These defaults are overwritten by every branch below. Unlike the other setup, the
            // baud rate here is fixed per model and ignores the profile's rate.
            LoMaN.IO.SerialStream.Parity parity = LoMaN.IO.SerialStream.Parity.None;
            byte Bytesize = 0x8;
            LoMaN.IO.SerialStream.StopBits stopBits = LoMaN.IO.SerialStream.StopBits.One;
            uint Baudrate;

			if (MySerialStream != null && MySerialStream.Closed == false)
				MySerialStream.Close();

			if (ActiveProfile.ScaleName.StartsWith("Fairbanks"))
			{
				parity = LoMaN.IO.SerialStream.Parity.Odd;
				Bytesize = 7;
				stopBits = LoMaN.IO.SerialStream.StopBits.Two;
				Baudrate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo"))
			{
				parity = LoMaN.IO.SerialStream.Parity.Even;
				Bytesize = 7;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - FedEx"))
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 1200;
			}
			else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - UPS"))
			{
				parity = LoMaN.IO.SerialStream.Parity.Odd;
				Bytesize = 7;
				stopBits = LoMaN.IO.SerialStream.StopBits.Two;
				Baudrate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Weigh-Tronix 76xx"))
			{
				parity = LoMaN.IO.SerialStream.Parity.Even;
				Bytesize = 7;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 9600;
			}
			else if (ActiveProfile.ScaleName.Equals("Weigh-Tronix 76xx (9600-8-N-1)"))
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 9600;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Weigh-Tronix 78xx"))
			{
				parity = LoMaN.IO.SerialStream.Parity.Even;
				Bytesize = 7;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 4800;
			}			
			else if (ActiveProfile.ScaleName.StartsWith("Quatalix 22 lbs."))
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 2400;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Salter"))
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.Two;
				Baudrate = 2400;
			}
			else if (ActiveProfile.ScaleName.StartsWith("Detecto"))
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 9600;
			}
			else 
			{
				parity = LoMaN.IO.SerialStream.Parity.None;
				Bytesize = 8;
				stopBits = LoMaN.IO.SerialStream.StopBits.One;
				Baudrate = 2400;
			}


			// This class takes the port name as it stands, such as "COM3", not a parsed number.
			MySerialStream = new LoMaN.IO.SerialStream(ActiveProfile.ScalePort, System.IO.FileAccess.ReadWrite);
			// Hardware flow control is always requested, whatever the scale model.
			MySerialStream.SetPortSettings(Baudrate, LoMaN.IO.SerialStream.FlowControl.Hardware , 
				parity, Bytesize, stopBits);
			
			MySerialStream.SetTimeouts(2000, 0, 0, 0, 0);
		}


		/// <summary>
		/// Monitor and retrieve weight data from an Quatalix USB scale.
		/// </summary>
		public void MonitorUSBScale()
		{
			byte[] ByteTemp = new byte[6];
			string lb, oz;			
			lb = "";
			oz = "";

			do
			{
				Application.DoEvents();

				try
				{
					//Check Scale Data - Unit weight send data only when weight value changes            
					do
					{
						ByteTemp = br.ReadBytes(6);
					}
					while (ByteTemp[0] != 0x03);

					if (ByteTemp[0] == 0x03)
					{
						bool bscalestable = false;

						if (ByteTemp[1] == 0x02 || ByteTemp[1] == 0x04)
							bscalestable = true;

						if (ActiveProfile.bScaleDiagnostic)
						{
							//Debug code to show all data 
							this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { 
								"USB Bits: " + BitConverter.ToString(ByteTemp) });
						}

						// Status 0x03 is shown as a weight but is passed on as unstable. Only 0x02
						// and 0x04 mark a stable reading.
						if (ByteTemp[1] == 0x02 || ByteTemp[1] == 0x03 || ByteTemp[1] == 0x04)  //A3.20.13: Added 0x03, so the screen displays 0.0lbs if an empty pan is detected.
						{
							if (ByteTemp[2] == 0x0B)        //  = 'b'  Pounds,Ounces display, two byte weight
							{
								//parse out the weight
								sbyte exp = (sbyte)ByteTemp[3];
								short mant = BitConverter.ToInt16(ByteTemp, 4);
								// The weight is mantissa × 10^exponent, with a signed exponent
								// byte. For example, exponent 0xFF (-1) and mantissa 375 give 37.5
								// oz, which displays as 2 lb 5.5 oz.
								double dval = mant * Math.Pow(10, exp);

								{
									// Convert to pounds and ounces.
									lb = ((int)dval / 16).ToString("f0");
									oz = (dval % 16).ToString("f1");

									// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
									this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
										new object[] { lb, oz, bscalestable });
								} 
							}
							else if (ByteTemp[2] == 0x0C)  // = 'c' Pounds, Tenths display, three byte weight
							{
								//parse out the weight
								sbyte exp = (sbyte)ByteTemp[3];
								short mant = BitConverter.ToInt16(ByteTemp, 4);
								double dval = mant * Math.Pow(10, exp);

								// dval is now in pounds, but still has too much precision, we must convert to WTA_Master
								// display precision
								int wpounds = (int)dval;
								// Here dval is in pounds, so the fraction is turned into ounces.
								// For example, 2.3 lb gives 2 lb and 0.3 × 16 = 4.8 oz.
								double wounces = (dval - wpounds);
								wounces = wounces * 16;

								// fixup rounding errors
								if (wounces >= 16) { wpounds++; wounces -= 16; }

								lb = wpounds.ToString("f0");
								oz = wounces.ToString("f1");

								// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
								this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
									new object[] { lb, oz, bscalestable });
							}
						}
						else // !(data[1] == 0x02 || data[1] == 0x04), scale not stable, empty data.
						{
							// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
							this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
								new object[] { "--", "--", bscalestable });
						}
					}
				}
				catch
				{
					// An exception caused by aborting or stopping the thread leaves its state
					// other than plain Background, so the loop exits quietly instead of reporting
					// a missing scale.
					if (ScaleThread.ThreadState != System.Threading.ThreadState.Background)
						return;

					ByteTemp[2] = Convert.ToByte(1);

					// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
					this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
						new object[] { "---", "--.-", true });			// Signal no scale.

					USBErrMsgCnt = USBErrMsgCnt + 1;
					Thread.Sleep(1000);

					// Each failure sleeps one second. The message therefore appears after about
					// ten failed reads, then the counter resets and this monitor thread ends.
					if (USBErrMsgCnt == 10)
					{
						MessageBox.Show("USB scale cannot be detected"
							+ Environment.NewLine
							+ Environment.NewLine
							+ "1. Verify that the USB cable is connected between the scale and PC."
							+ Environment.NewLine 
							+ "2. Cycle the power on the scale."
							+ Environment.NewLine 
							+ "3. Select Edit > Preference, and select the Scale tab."
							+ Environment.NewLine 
							+ "4. Verify the selection of your scale.",
							AppTitle, 
							MessageBoxButtons.OK, MessageBoxIcon.Hand);

						USBErrMsgCnt = 0;

						// END this thread, which is monitoring the USB scale, cleanly.
						ScaleThread.Abort();
					}
				}
			}
			while (ActiveProfile.bStopScale == false);

			br.Close();
		}



		/// <summary>
		/// Monitor and retrieve weight data from a serial port scale.
		/// This function uses the JustinIO.CommPort class for I/O rather than the LoMan.IO.SerialStream.
		/// </summary>
		public void MonitorSerialScale()
		{
			do
			{
				// In open-per-cycle mode the port is reopened every pass. A failed open is
				// swallowed here and reported below through the Opened check.
				if (ActiveProfile.bKeepCommPortOpen == false)
				{
					try
					{
						MyComm.Close();
						MyComm.Open();
					}
					catch { }
				}

				if (MyComm.Opened)
				{
					this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { "" });

					// The reader is chosen from the profile's scale name on every pass, so a
					// profile change takes effect on the next cycle. Every name that starts with
					// "Weigh-Tronix" shares one reader, as do both Mettler/Toledo PS variants.
					if (ActiveProfile.ScaleName.StartsWith("Fairbanks"))
					{
						ReadFairBanksScale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo"))
					{
						ReadMettlerScale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo PS (9600-7-Odd-2)"))
					{
						ReadMettlerPSscale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo PS (9600-8-None-1)"))
					{
						ReadMettlerPSscale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - UPS"))
					{
						ReadMettlerUPSscale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - FedEx"))
					{
						ReadMettlerFedExScale();
					}
					else if (ActiveProfile.ScaleName.StartsWith("Weigh-Tronix"))
					{
						ReadWeightronixScale2();
					}
					else if (ActiveProfile.ScaleName.StartsWith("Detecto"))
					{
						ReadDetectoScale();
					}
					else if (ActiveProfile.ScaleName.Equals("Adam CPWplus-150"))
					{
						ReadAdamCPWplus150Scale();
					}
					else
					{
						ReadScale2();       // A3.14.54: Added this line.
					}
				}
				else
				{
					this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
						new object[] { "---", "--.-", true });			// Signal no scale.
					this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), 
						new object[] { "Could not open comm port!" });
				}

				if (ActiveProfile.bKeepCommPortOpen == false)
				{
					MyComm.Close();
				}

				// This sets the refresh rate. The display updates at most about once per second,
				// plus the time the read itself takes.
				System.Threading.Thread.Sleep(1000);		// We update the scale once per second.
			}
			while (ActiveProfile.bStopScale == false);

			MyComm.Close();
		}



		/// <summary>
		/// Monitor and retrieve weight data from a serial port scale.
		/// This function uses the LoMan.IO.SerialStream class for I/O rather than the JustinIO.CommPort.
		/// </summary>
		public void MonitorSerialScaleLoMan()
		{
			do
			{
				// In open-per-cycle mode the setup call closes and recreates the stream. It runs
				// again after the read, so the stream is fresh on each pass.
				if (ActiveProfile.bKeepCommPortOpen == false)
				{
					try
					{
						SetUpSerialScaleLoMan();
					}
					catch { }
				}

				// The stream may be closed if the setup above threw. In that case the no-scale
				// placeholders are shown instead of reading.
				if (MySerialStream.Closed == false)
				{
					this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { "" });

					if (ActiveProfile.ScaleName.StartsWith("Fairbanks"))
					{
						ReadFairBanksScale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo"))
					{
						ReadMettlerScale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - UPS"))
					{
						ReadMettlerUPSscale();
					}
					else if (ActiveProfile.ScaleName.Equals("Mettler/Toledo - FedEx"))
					{
						ReadMettlerFedExScale();
					}
					else if (ActiveProfile.ScaleName.StartsWith("Weigh-Tronix"))
					{
						ReadWeightronixScale2();
					}
					else if (ActiveProfile.ScaleName.StartsWith("Detecto"))
					{
						ReadDetectoScale();
					}
					else
					{
						ReadScaleLoMan();
					}
				}
				else
				{
					this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
						new object[] { "---", "---.-", true });			// Signal no scale.
					this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), 
						new object[] { "Could not open comm port!" });
				}

				if (ActiveProfile.bKeepCommPortOpen == false)
				{
					try
					{
						SetUpSerialScaleLoMan();
					}
					catch { }
				}

				System.Threading.Thread.Sleep(1000);		// We update the scale once per second.
			}
			while (ActiveProfile.bStopScale == false);

			// Buffered input is discarded before the stream is closed on stop.
			MySerialStream.PurgeRead();
			MySerialStream.Flush();
			MySerialStream.Close();
		}


		/// <summary>
		/// Parse out weight data.  Allow for 5 character weight result [NNONN].
		/// </summary>
		public int ReadScale()
		{
			// "--[Interruptable loop]-----"
			string sLb = "";
			string sOz = "";
			int iTemp = 0;	// Used as a counter for bytes in byte array
			int iCount = 0;	// Used interrupt infinite loop
			
			ScaleResult = "";

			// Old buffered bytes are discarded so the parse sees a reading that starts after this
			// call.
			MyComm.PurgeComm();
			MyComm.FlushFileBuffers();

			do 
			{				
				ByteTemp = MyComm.Read(1);

				if (ByteTemp.Length > 0)
				{
					// A carriage return or 0x0B ends the reading, and neither byte is stored.
					if ( ByteTemp[0] == 0x0D || ByteTemp[0] == 0x0B )  // 0x0D = <CR>, 0x0B = 'b'
						break;

					Array.Copy(ByteTemp, 0, ByteArray, iTemp, 1);  // Allow for max 20 characters.
					iTemp++;
				}

				// At most about 21 reads are made, so a silent or chattering scale cannot hold
				// this thread forever.
				if (iTemp > 20)
					break;		// Exit this do loop.
			} while (iCount++ <= 20);		// An infinite do loop is possible here, so we must interrupt the loop.
			// "-----------------------------"

			if (iTemp >= 5)
			{
				// Only the last five bytes before the terminator are kept, in the form [NNONN].
				Array.Copy(ByteArray, iTemp - 5, AnswerBytes, 0, 5);

				// AnswerBytes is an array of either 5 0x00's or more.  If 5 0x00's then don't set ScaleResult.
				bool bScaleDataExists = false;
				for (int i = 0; i < iTemp; i++) 
					if ( AnswerBytes[i] != 0x00 ) { bScaleDataExists = true; break; }

				ScaleResult = "";
				if (bScaleDataExists == true)
					try
					{
						ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);  // parse r to get [NNN]
					}
					catch (System.Exception ex)
					{
						this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), 
							new object[] { ex.ToString() });
					}
			}

			scalecycle = scalecycle + 1;

			// Format the scalecycle ouput so the scalecycle is at least 4 chars.
			string statusLBL2String = "Scale Cycle=" + string.Format("{0:0000}", scalecycle) + "  Data=" + ScaleResult.Trim() + "   ";
			if (ActiveProfile.bScaleDiagnostic)
			{
				this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { statusLBL2String });
			}


			//if parsing out two digit pounds, two digit ounces and one decimal point ounces, 
			//else parsing out one digit pounds, two digit pounds and two decimal points ounces.
			if (ScaleResult.Length > 5 && ScaleResult != "")
			{
				if (ActiveProfile.ScaleName.StartsWith("Freight"))
				{
					sLb = ScaleResult.Substring(0, 3);
					try
					{
						// For Freight scales the pounds are three digits and the fifth character
						// is tenths of a pound. These are turned into whole ounces by integer
						// math, so '5' gives 5 × 16 / 10 = 8 oz.
						sOz = (Int32.Parse(ScaleResult.Substring(4, 1)) * 16 / 10).ToString();
					}
					catch { }
				}
				else
				{
					try
					{
						sLb = ScaleResult.Substring(0, 2);
						// For other scales the layout is two pound digits, two ounce digits and
						// tenths of an ounce. "01085" gives 01 lb and 08.5 oz.
						sOz = ScaleResult.Substring(2, 2) + "." + ScaleResult.Substring(4, 1);
					}
					catch { }
				}

				this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
					new object[] { sLb, sOz, true });
			}

			GC.Collect();

			return 0;
		}



		public int ReadScale2()
		{
			// This reader expects a nine-byte frame in which the weight is the last five
			// characters.
			byte[] sb = new byte[9];
			byte[] br = new byte[5];
			string sLb = "";
			string sOz = "";
			
			ScaleResult = "";
			MyComm.PurgeComm();
			MyComm.FlushFileBuffers();

			MyComm.PurgeComm();
			try
			{
				sb = MyComm.Read(9);
			}
			catch
			{ return 0; }

			// A read that times out returns fewer than nine bytes. Such a read is dropped without
			// touching the display.
			if (sb.Length == 9)
			{
				// Copy the final 5 bytes of a 9 byte array into the final 5 bytes of a 5 byte array.
				Array.Copy(sb, 4, br, 0, 5);	

				// br is an array of either 5 0x00's or more.  If 5 0x00's then don't set ScaleResult.
				bool bScaleDataExists = false;
				for (int i = 0; i < br.Length; i++) 
					if ( br[i] != 0x00 ) { bScaleDataExists = true; break; }

				ScaleResult = "";
				if (bScaleDataExists == true)
					try
					{
						ScaleResult = new System.Text.ASCIIEncoding().GetString(br);  // parse r to get [NNN]
					}
					catch
					{ return 0; }
			}
			else
			{
				return 0;
			}
			scalecycle = scalecycle + 1;

			// Format the scalecycle ouput so the scalecycle is at least 4 chars.
			string statusLBL2String = "Scale Cycle=" + string.Format("{0:0000}", scalecycle) + "  Data=" + ScaleResult.Trim() + "   ";
			if (ActiveProfile.bScaleDiagnostic)
			{
				this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { statusLBL2String });
			}


			// If parsing out two digit pounds, two digit ounces and one decimal point ounces, 
			//else if parsing out one digit pounds, two digit pounds and two decimal points ounces.
			if (ActiveProfile.ScaleName.StartsWith("Freight"))
			{
				try
				{
					sLb = ScaleResult.Substring(0, 3);
					sOz = (Int32.Parse(ScaleResult.Substring(4, 1)) * 16 / 10).ToString();
				}
				catch
				{ 
					return 0; 
				}

			}
			else
			{
				try
				{
					sLb = ScaleResult.Substring(0, 2);
					sOz = ScaleResult.Substring(2, 2) + "." + ScaleResult.Substring(4, 1);
				}
				catch
				{
					return 0;
				}
			}

			try
			{
				//Range Checking
				//Item Level
				if (ActiveProfile.ScaleName.StartsWith("Quatalix")
					&& System.Convert.ToInt32(sLb) >22)
				{
					return 0;
				}
				if (ActiveProfile.ScaleName.StartsWith("Salter")
					&& System.Convert.ToInt32(sLb) >10)
				{
					return 0;
				}
			}
			catch { return 0; }

			try
			{
				// Parsing and reformatting strips leading zeros and spaces, so "01" becomes "1".
				sLb = System.Convert.ToString(System.Convert.ToInt32(sLb)); //Need to convert it to integer so typo has no white space in numbers.
				decimal oOz = System.Convert.ToDecimal(sOz);
				// The ounces are rounded up to one decimal. If conversion fails, the raw strings
				// are shown as read.
				oOz = Utilities.CeilingDecimal(oOz, 1);
				sOz = oOz.ToString();
			}
			catch{ }

			// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
			this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
				new object[] { sLb, sOz, true });

			GC.Collect();

			return 0;
		}



		/// <summary>
		/// Parse out weight data.  Allow for 5 character weight result [NNONN].
		/// This function differs from ReadScale in the following way: It uses a LoMan SerialStream instead of a
		/// JustinIO.CommPort class to access and manipulate serial port.  This function also uses a ByteArray instead 
		/// of ScaleResult.
		/// </summary>
		public int ReadScaleLoMan()
		{
			byte[] sb = new byte[9];
			byte[] br = new byte[5];
			string sLb = "";
			string sOz = "";

			ScaleResult = "";

			int iRead = 0;
			if (MySerialStream == null)
				return 0;

			MySerialStream.PurgeRead();
			MySerialStream.Flush();

			try
			{
				// A read failure is shown in the status label, and a read of fewer than nine
				// bytes is not parsed.
				iRead = MySerialStream.Read(sb, 0, 9);
			}
			catch (System.Exception ex)
			{
				this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), 
					new object[] { ex.ToString() });
			}


			if (iRead == 9)
			{
				// Copy the final 5 bytes of a 9 byte array into the final 5 bytes of a 5 byte array.
				Array.Copy(sb, 4, br, 0, 5);	

				// br is an array of either 5 0x00's or more.  If 5 0x00's then don't set ScaleResult.
				bool bScaleDataExists = false;
				for (int i = 0; i < br.Length; i++) 
					if ( br[i] != 0x00 ) { bScaleDataExists = true; break; }

				ScaleResult = "";
				if (bScaleDataExists == true)
					try
					{
						ScaleResult = new System.Text.ASCIIEncoding().GetString(br);  // parse r to get [NNN]
					}
					catch (System.Exception ex)
					{
						this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), 
							new object[] { ex.ToString() });
					}
			}

			scalecycle = scalecycle + 1;

			// Format the scalecycle ouput so the scalecycle is at least 4 chars.
			string statusLBL2String = "Scale Cycle=" + string.Format("{0:0000}", scalecycle) + "  Data=" + ScaleResult.Trim() + "   ";
			if (ActiveProfile.bScaleDiagnostic)
			{
				this.Invoke(new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL), new object[] { statusLBL2String });
			}


			//if parsing out two digit pounds, two digit ounces and one decimal point ounces, 
			//else parsing out one digit pounds, two digit pounds and two decimal points ounces.
			if (ActiveProfile.ScaleName.StartsWith("Freight"))
			{
				try
				{
					sLb = ScaleResult.Substring(0, 3);
					sOz = (Int32.Parse(ScaleResult.Substring(4, 1)) * 16 / 10).ToString();
				}
				catch 
				{ 
					return 0; 
				}
			}
			else
			{
				try
				{
					sLb = ScaleResult.Substring(0, 2);
					sOz = ScaleResult.Substring(2, 2) + "." + ScaleResult.Substring(4, 1);
				}
				catch
				{
					return 0; 
				}
			}

			try
			{
				//Range Checking
				//Item Level
				if (ActiveProfile.ScaleName.StartsWith("Quatalix")
					&& System.Convert.ToInt32(sLb) >22)
				{
					return 0;
				}
				if (ActiveProfile.ScaleName.StartsWith("Salter")
					&& System.Convert.ToInt32(sLb) >10)
				{
					return 0;
				}
			}
			catch {	return 0; }

			// Update the UI with the lb/oz info on the UI Thread (so it doesn't freeze something
			this.Invoke(new DelegateUpdateScaleData(UpdateScaleData),
				new object[] { sLb, sOz, true });

			GC.Collect();

			return 0;
		}



		/// <summary>
		/// Thread-Safe code to update Pounds text.
		/// </summary>
		private void UpdatePoundsLabel(string s) 
		{ 
			Pounds = s;
			PoundsLabel2.Text = Pounds;
			PoundsLabel2.Refresh();
		}


		/// <summary>
		/// Thread-Safe code to update Ounces text.
		/// </summary>
		private void UpdateOuncesLabel(string s) 
		{ 
			Ounces = s;
			OuncesLabel2.Text = Ounces;
			OuncesLabel2.Refresh();
		}


		/// <summary>
		/// Thread-Safe code to update MainStatus text.
		/// </summary>
		void UpdateMainStatusLBL(string s)
		{
			MainStatusLBL2.Text = s;
			Application.DoEvents();
		}


		/// <summary>
		/// Thread-Safe code to update MainFormTitle label.
		/// </summary>
		/// <remarks>We could call this UpdateMainTitleLBL().</remarks>
		void UpdateMainFormTitle()
		{
            string s;
			string f;

			//A3.28.17: Added the user selected options to MainFormTitle.
			//AppTitle: "Quatalix Professional Plus"
			s = AppTitle;
			// In the CNSBP modes the title is a fixed text, and account and file details are never
			// added.
			if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
			{
				s = AppTitleBarText;
                this.Text = s;
				return;
			}

			if (OutboundAccount.ResellerRetailAccount == true)
				s = s + (OutboundAccount.AccountNumber.Length > 0 ? " (Account " + OutboundAccount.AccountNumber + ")" : "");

			else if ((MainTabControl.SelectedTab == tabOrderLookupPage &&
				(ActiveProfile.OrderLookupDataSourceType == "" ||
				ActiveProfile.OrderLookupDataSourceType == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))) ||
				(MainTabControl.SelectedTab == tabBatchPrintPage &&
				(ActiveProfile.BatchPrintDataSourceType == "" ||
				ActiveProfile.BatchPrintDataSourceType == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))))
			{
				f = GetCsvFileName();

				s = s + (OutboundAccount.AccountNumber.Length > 0 ? " (Account " + OutboundAccount.AccountNumber + ")" : string.Empty) + (f.Length > 0 ? " - " + f : string.Empty);
			}
			else
            {
                s += (OutboundAccount.AccountNumber.Length > 0 ? " (Account " + OutboundAccount.AccountNumber + ")" : string.Empty);
            }

            this.Text = s;
		}


		/// <summary>
		/// Thread-Safe code to update ScaleStatus label.
		/// </summary>
		void UpdateScaleStatusLBL(string s)
		{
			WeightSizeLabel.Text = s;
			WeightSizeLabel.Refresh();
			Application.DoEvents();
		}


		/// <summary>
		/// Thread-Safe code to update scale stable, lb and oz data.
		/// </summary>
		void UpdateScaleData(string lb, string oz, bool bStable)
		{
			// The stored Pounds and Ounces values are kept equal to what the labels show. Refresh
			// forces an immediate repaint while the worker thread keeps polling.
			Pounds = lb;
			PoundsLabel2.Text = lb;
			PoundsLabel2.Refresh();

			Ounces = oz;
			OuncesLabel2.Text = oz;
			OuncesLabel2.Refresh();

			// This runs on the UI thread through Invoke, so the stable flag changes in step with
			// the displayed weight.
			ActiveProfile.bScaleStable = bStable;
		}


		/// <summary>
		/// Enable Process Button.
		/// </summary>
		void EnableProcessButton()
		{
			ProcessButton.Enabled = true;
			BatchPrintRetrieveButton.Enabled = true;
			// The confirmed-account flag follows the button state, and it is set or cleared
			// together with both buttons.
			bProAccountConfirmed = true;
		}


		/// <summary>
		/// Disable Process Button.
		/// </summary>
		void DisableProcessButton()
		{
			ProcessButton.Enabled = false;
			BatchPrintRetrieveButton.Enabled = false;
			bProAccountConfirmed = false;
		}


		/// <summary>
		/// Place UI into Stable Mode.
		/// </summary>
		void SetScaleStableBoolTrue()
		{
			ActiveProfile.bScaleStable = true;

			MainStatusLBL2.Text = "Stable!";
		}
	}
}
