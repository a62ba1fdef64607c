namespace Quatalix.Galaxy
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Data.OleDb;
  using System.Drawing.Printing;
  using System.IO.Ports;
  using System.Linq;
  using System.Resources;
  using System.Text;
  using System.Threading;
  using System.Web.Services;
  using System.Windows.Forms;
  using TalleRel.Common;
  using TalleRel.AddressBook;
  
  public partial class Form1 : System.Windows.Forms.Form
  {
    private string ScaleResult;
    private byte[] ByteArray;
    private byte[] ByteTemp;
    private byte[] AnswerBytes;
    private long scalecycle;



    
    public int ReadFairBanksScale()
    {
      // Reads Serial port for the last sent scale weight
      
      string weight = "", weightP = "";
      int i = 0, countscale = 0;

      MyComm.PurgeComm();
      MyComm.FlushFileBuffers();
      MyComm.Write(CRByte);

      do
      {
        // Each poll reads at most 20 stored bytes and makes at most 20 read attempts, so a silent
        // scale cannot hold the loop open. ByteArray must have room for index 19.
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 4 /* EOT character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          // The post-increment means the loop stops after the 20th stored byte, so i is at most
          // 20.
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);
      scalecycle++;

      // AnswerBytes is cleared first, so a shorter reply cannot leave characters from an earlier
      // reply after its own bytes.
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      // Format for this scale is four digits of pounds, then two digits of ounces in steps of 0.16 oz
      scalecycle++;

      // Length is read before the null test, so a null ScaleResult would throw here rather than
      // being skipped.
      if (ScaleResult.Length > 5 && ScaleResult != null)
      {
        weight = ScaleResult.Substring(0, 4);
        // Two digits after a separator at index 4 count in steps of 0.16 oz, so "12" gives 1.92
        // oz, which CeilingDecimal with 1 rounds up to the tenth. A reply shorter than 7
        // characters or without digits there is caught by the try.
        double ounces = 0;
        try {
          weight = Convert.ToInt32(weight).ToString();
          ounces = ((int.Parse(ScaleResult.Substring(5, 2)) * 0.16));
          weightP = Utilities.CeilingDecimal((decimal)ounces, 1).ToString();
        } catch { }

        // The read runs off the UI thread, so label updates are marshalled through Invoke.
        this.Invoke(new DelegateUpdateScaleData(this.UpdateScaleData), new object[] {weight, weightP, true});
      }
      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = ActiveProfile.ScaleName + " Cycle=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] {ScaleStatus});
      }

      // A full collection is forced after every poll; it does not change the reading.
      System.GC.Collect();
      return 0;
    }

    public int ReadFairBanksScaleLoMan()
    {
      // Reads Serial port for the last sent scale weight

      Byte[] ScaleBytes = new Byte[18];
      Byte[] ScaleBytes1 = new Byte[7];

      string weight = "", weightP = "";
      int i = 0;

      MySerialStream.PurgeRead();
      MySerialStream.Flush();
      MySerialStream.Write(CRByte, 0, 1);

      int got = 0;
      try
      {
        got = MySerialStream.Read(ScaleBytes, 0, 18);
      }
      catch (Exception E)
      {
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { E.ToString() });
      }
      if (got < 7)
        Array.Clear(ScaleBytes, 0, ScaleBytes.Length);

      // This test is always true because the array was created with 18 bytes. A reply whose first
      // seven bytes are all zero counts as no reading and leaves ScaleResult empty.
      if (ScaleBytes.Length == 18)
      {
        Array.Copy(ScaleBytes, 0, ScaleBytes1, 0, 7);
        bool b = true;
        for (int l = 0; l < ScaleBytes1.Length; l++)
        {
          if (ScaleBytes1[l] != 0x00)
          {
            b = false;
            break;
          }
        }

        ScaleResult = "";
        if (!b)
        {
          try
          {
            ScaleResult = new System.Text.ASCIIEncoding().GetString(ScaleBytes1);
          }
          catch (Exception E)
          {
            this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { E.ToString() });
          }
        }
      }

      scalecycle++;

      // Format for this scale is four digits of pounds, then two digits of ounces in steps of 0.16 oz
      if (ScaleResult.Length >= 7 && ScaleResult != null)
      {
        weight = ScaleResult.Substring(0, 4);
        double ounces = ((int.Parse(ScaleResult.Substring(5, 2)) * 0.16));
        // Unlike the other routines, this one formats the ounces without rounding up, so 1.92
        // shows as "1.9".
        weightP = ounces.ToString("f1");

        this.Invoke(new DelegateUpdateScaleData(this.UpdateScaleData), new object[] { weight, weightP, true });
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = ActiveProfile.ScaleName + " Cycle=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      GC.Collect();
      return 0;
    }

    public int ReadMettlerScale()
    {
      // Reads Serial port for the last sent scale weight
      // Format for this scale is pounds followed by "lb" and ounces followed by "oz", or a decimal pound value

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      MyComm.PurgeComm();
      MyComm.FlushFileBuffers();
      MyComm.Write(WByte);
      // The short pause gives the scale time to start answering before the byte-by-byte read
      // begins.
      Thread.Sleep(20);

      do
      {
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //read up to and discard any control characters
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      // The first byte of the response from the scale can vary when the scale is at a reset point,
      // so it is replaced with a space.

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null && ScaleResult.Replace("\0", "") != "")
      {
        // A "?" in the reply is treated as an unsettled reading: the weight is left unchanged and
        // "Updating weight" is shown.
        if (ScaleResult.IndexOf("?") < 0)
        {

          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { string.Empty });

          if (ScaleResult.IndexOf("lb", 0) > 0)
          {
            int ipos1 = ScaleResult.IndexOf("lb", 0);
            weight = ScaleResult.Substring(0, ipos1).Trim();
            int ipos2 = ScaleResult.IndexOf("oz", 0);
            if (ipos2 >= 0 && ipos1 >= 0)
              weightP = ScaleResult.Substring(ipos1 + 2, ipos2 - ipos1 - 2).Trim();
            else
              weightP = string.Empty;
          }
          else
          {
            int ipos = ScaleResult.IndexOf(".", 0);
            if (ipos < 0) return 0;
            // Without "lb", the three characters before the point are taken as pounds and the
            // point with the next three digits as the fraction; " 12.250" gives 12 and .250 * 16 =
            // 4.0 oz. A point in the first three positions takes only the characters before it as
            // pounds.
            weight = ScaleResult.Substring(Math.Max(ipos - 3, 0), Math.Min(ipos, 3));
            weightP = ScaleResult.Substring(ipos, 4);
            try
            {
              float pounds = float.Parse(weightP);
              float ounces = pounds * (float)16.0;
              weightP = ounces.ToString("f1");
            }
            catch { }
          }

          try
          {
            weight = Convert.ToInt32(weight).ToString();
            decimal weightPounds = Convert.ToDecimal(weightP);
            weightPounds = Utilities.CeilingDecimal(weightPounds, 1);
            weightP = weightPounds.ToString();
          }
          catch { }

          this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
        }
        else
        {
          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { "Updating weight" });
        }
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] {ScaleStatus});
      }

      return 0;
    }

    public int ReadMettlerUPSscale()
    {
      // Reads Serial port for the last sent scale weight
      // Format for this scale is " 180.20lb"; the fraction of a pound is converted to ounces.

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      MyComm.PurgeComm();
      MyComm.Write(CRByte);
      MyComm.FlushFileBuffers();
      Thread.Sleep(20);

      do
      {
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);
      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null && ScaleResult.Replace("\0", "") != "")
      {
        // Any "g" in the reply, such as a gram reading, is not parsed and leaves the weight
        // unchanged.
        if (ScaleResult.IndexOf("g") < 0)
        {
          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { string.Empty });

          // This reply is fixed-width after byte 0 has been overwritten: characters 1-3 hold
          // pounds and 4-6 the fraction of a pound as ".dd", so " 180.20lb" gives 180 lb and 0.20
          // * 16 = 3.2 oz.
          float ounces = 0;

          try
          {
            weight = ScaleResult.Substring(1, 3).Trim();
            weightP = ScaleResult.Substring(4, 3).Trim();
            ounces = (float)(float.Parse(weightP) * (float)16.0);
            weight = Convert.ToInt32(weight).ToString();
            decimal weightPounds = Utilities.CeilingDecimal((decimal)ounces, 1);
            weightP = weightPounds.ToString();
          }
          catch { }

          this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
        }
        else
        {
          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { "Updating weight" });
        }
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      return 0;
    }

    public int ReadMettlerPSscale()
    {
      // Reads Serial port for the last sent scale weight
      // Order of scale returns varies Ex. "155.6g", "5.49 oz" or '"159.8 g ", 5.64 oz' or 5.0 lb 10.3 oz

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      MyComm.PurgeComm();
      MyComm.Write(CRByte);
      MyComm.FlushFileBuffers();
      Thread.Sleep(20);

      do
      {
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null && ScaleResult.Replace("\0", "") != "")
      {
        // Gram replies are skipped, so only "lb"/"oz" and decimal-pound forms reach the parser. A
        // reply with neither form sends empty strings.
        if (ScaleResult.IndexOf("g") < 0)
        {
          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { string.Empty });

          int ipos1, ipos2, ipos;
          if (ScaleResult.IndexOf("lb", 0) > 0)
          {
            ipos1 = ScaleResult.IndexOf("lb", 0);
            weight = ScaleResult.Substring(0, ipos1).Trim();
            ipos2 = ScaleResult.IndexOf("oz", 0);
            if (ipos2 >= 0 && ipos1 >= 0)
              weightP = ScaleResult.Substring(ipos1 + 2, ipos2 - ipos1 - 2).Trim();
            else
              weightP = string.Empty;
          }
          else if (ScaleResult.IndexOf("oz", 0) > 0)
          {
            ipos2 = ScaleResult.IndexOf("oz", 0);
            try
            {
              decimal totalOunces = Convert.ToDecimal(ScaleResult.Substring(0, ipos2).Trim());
              weight = ((int)(totalOunces / 16)).ToString();
              weightP = Utilities.CeilingDecimal(totalOunces % 16, 1).ToString();
            }
            catch { }
          }
          else if (ScaleResult.IndexOf('.') > 0)
          {
            ipos = ScaleResult.IndexOf('.');
            weight = ScaleResult.Substring(0, ipos).Trim();
            weightP = ScaleResult.Substring(ipos, ScaleResult.Length - ipos).Trim();
            float ounces = 0;
            try
            {
              ounces = (float)(float.Parse(weightP) * (float)16.0);
              weight = Convert.ToInt32(weight).ToString();
              decimal weightPounds = Utilities.CeilingDecimal((decimal)ounces, 1);
              weightP = weightPounds.ToString();
            }
            catch { }
          }
          this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
        }
        else
        {
          if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { "Updating weight" });
        }
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      return 0;
    }

    public int ReadMettlerFedExScale()
    {
      // Reads Serial port for the last sent scale weight
      // Pounds are read from characters 2-4 and the fraction of a pound from characters 5-7.

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      MyComm.PurgeComm();
      MyComm.Write(WByte);
      MyComm.Write(CRByte);
      MyComm.FlushFileBuffers();
      Thread.Sleep(20);

      do
      {
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null && ScaleResult.Replace("\0", "") != "")
      {
        if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { string.Empty });

        // Pounds come from characters 2-4 and the fraction of a pound from 5-7; a reply shorter
        // than 8 characters or not numeric is caught by the try.
        float ounces = 0;
        try
        {
          weight = ScaleResult.Substring(2, 3).Trim();
          weightP = ScaleResult.Substring(5, 3).Trim();
          ounces = (float)(float.Parse(weightP) * (float)16.0);
          weight = Convert.ToInt32(weight).ToString();
          decimal weightPounds = Utilities.CeilingDecimal((decimal)ounces, 1);
          weightP = weightPounds.ToString();
        }
        catch { }

        this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      return 0;
    }

    public int ReadAdamCPWplus150Scale()
    {
      // Reads Serial port for the last sent scale weight
      // Format for this scale is = ST,GS,+    36:0 lboz

      string weight = "", weightP = "";
      string scaleprintdata = string.Empty;
      string sign = string.Empty;
      int countscale = 0;
      byte[] buf = new byte[17];

      MyComm.PurgeComm();
      MyComm.FlushFileBuffers();
      MyComm.PurgeComm();
      ScaleResult = string.Empty;

      try
      {
        // The reply is a fixed 17-byte frame; anything shorter returns early without updating the
        // display.
        buf = MyComm.Read(17);
      }
      catch
      {
        return countscale;
      }

      if (buf.Length == 17)
      {
        try
        {
          ScaleResult = new System.Text.ASCIIEncoding().GetString(buf);
        }
        catch
        {
          return countscale;
        }
      }
      else
      {
        weight = "--";
        weightP = "--";
        return 0;
      }

      scalecycle++;
      string scalestatus = "Scale Cycle=" + String.Format("{0:0000}", scalecycle) + "  Data=" + ScaleResult.Trim() + "   ";
      if (ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ActiveProfile.bScaleDiagnostic ?  scalestatus : string.Empty });

      if (ScaleResult != null && ScaleResult.Replace("\0", string.Empty) != string.Empty)
      {
        if (ScaleResult.IndexOf("?") < 0 /* IndexOf returns the index of the substring, -1 if not found */)
        {
          // In "ST,GS,+    36:0 lboz" the sign is at index 6 and the six characters after it hold
          // the reading; any sign other than "+" shows dashes instead of a weight.
          sign = ScaleResult.Substring(6, 1);
          scaleprintdata = ScaleResult.Substring(7, 6);

          if (sign != "+")
          {
            weight = "--";
            weightP = "--";
          }
          else if (ScaleResult.IndexOf("lboz", 0) > 0)
          {
            int ipos = scaleprintdata.IndexOf(":", 0);

            if (ipos < 0)
            {
              weight = "--";
              weightP = "--";
            }
            else
            {
              // For "lboz" the value before ':' is pounds and the value after it is ounces, read
              // from fixed positions 0-2 and 4-5 of the six-character field.
              weight = scaleprintdata.Substring(0, 3).Trim();
              weightP = scaleprintdata.Substring(4, 2).Trim();
            }
          }
          else if (ScaleResult.IndexOf("lb", 0) > 0)
          {
            try
            {
              Decimal pndsTotal = Convert.ToDecimal(scaleprintdata.Trim());
              int ptotal = (int)Math.Floor(pndsTotal);
              // The fraction of a pound is turned into whole ounces, rounded up: 2.30 lb gives 2
              // lb and ceiling(0.30 * 16 = 4.8) = 5 oz. A fraction above 15/16 rounds to 16, which
              // the next line carries into the pounds.
              int ftotal = (int)Math.Ceiling((pndsTotal - ptotal) * 16);
              if (ftotal == 16) { ptotal += 1; ftotal = 0; };

              weight = ptotal.ToString();
              weightP = ftotal.ToString();
            }
            catch
            {
              weight = "--";
              weightP = "--";
            }
          }
          else if (ScaleResult.IndexOf("oz", 0) > 0)
          {
            try
            {
              int ozs = Convert.ToInt32(scaleprintdata);

              if (ozs > 0)
              {
                // A whole-ounce reading is split into pounds and remaining ounces: 36 oz gives 2
                // lb 4 oz. Zero and negative counts both show as 0 lb 0 oz.
                int lbs = ozs / 16;
                ozs = ozs % 16;
                weight = lbs.ToString();
                weightP = ozs.ToString();
              }
              else
              {
                weight = "0";
                weightP = "0";
              }
            }
            catch
            {
              weight = "--";
              weightP = "--";
            }
          }
          else if (ScaleResult.IndexOf("kg", 0) > 0)
          {
            try
            {
              Decimal pndsTotal = Convert.ToDecimal(scaleprintdata.Trim());
              pndsTotal = (pndsTotal * 2.20462262M); //Conversion from kg to lb

              int ptotal = (int)Math.Floor(pndsTotal);
              // After converting, 1.00 kg becomes 2.20462262 lb, so 2 lb and ceiling(0.20462262 *
              // 16 = 3.27) = 4 oz; 16 ounces carry into a pound just as in the "lb" branch.
              int ftotal = (int)Math.Ceiling((pndsTotal - ptotal) * 16);
              if (ftotal == 16) { ptotal += 1; ftotal = 0; };

              weight = ptotal.ToString();
              weightP = ftotal.ToString();
            }
            catch
            {
              weight = "--";
              weightP = "--";
            }
          }
          else
          {
            weight = "--";
            weightP = "--";
          }
        }
        else
        {
          weight = "--";
          weightP = "--";
        }
        this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
      }
      else
      {
        if (!ActiveProfile.bScaleDiagnostic) this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { "Updating weight" });
      }

      return 0;
    }

    public int ReadDetectoScale()
    {
      // Reads Serial port for the last sent scale weight

      string weight = "", weightP = "";
      int i = 0, countscale = 0;

      MyComm.PurgeComm();
      Thread.Sleep(20);
      // DoEvents lets the window repaint during the pauses, since this routine may run on the UI
      // thread.
      Application.DoEvents();
      MyComm.Write(DetectoByte);
      MyComm.Write(CRByte);
      MyComm.FlushFileBuffers();
      Thread.Sleep(20);
      Application.DoEvents();

      do
      {
        ByteTemp = MyComm.Read(1);
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null)
      {
        int ipos = ScaleResult.IndexOf("LB", 0);
        if (ipos > 0)
        {
          //	Take the reading starting four characters before "LB": pounds first, then the ounces.
          ScaleResult = ScaleResult.Substring(ipos - 4, 14);
          weight = ScaleResult.Substring(0, 3).Trim();
          weightP = ScaleResult.Substring(7, 4).Trim();
        }
        try
        {
          weight = Convert.ToInt32(weight).ToString();
          decimal weightPounds = Utilities.CeilingDecimal(Convert.ToDecimal(weightP), 1);
          weightP = weightPounds.ToString();
        }
        catch { }

        this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      GC.Collect();
      return 0;
    }

    public int ReadWeightronixScale()
    {
      // Reads Serial port for the last sent scale weight
      // Format for this scale is LB or OZ in set module

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      
      MyComm.FlushFileBuffers();
      MyComm.PurgeComm();
      Wait(50);

      MyComm.Write(WByte);
      MyComm.Write(CRByte);
      Wait(50);

      do
      {
        ByteTemp = MyComm.Read(1); 
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);
      scalecycle++;

      if (ScaleResult != null)
      {
        int ipos1 = ScaleResult.IndexOf("lb", 0);
        if (ipos1 > 0)
        {
          ScaleResult = ScaleResult.Substring(0, ipos1);
          string[] s1 = ScaleResult.Split('.');
          weight = s1[0];
          // The digits after the point are a fraction of a pound, so "2.5" gives 2 lb and 0.5 * 16
          // = 8 oz. A reading with no point counts as whole pounds.
          double ounces = float.Parse("." + (s1.Length > 1 ? s1[1] : "0")) * 16.0;
          try
          {
            weight = Convert.ToInt32(weight).ToString();
            decimal weightOunces = Utilities.CeilingDecimal((decimal)ounces, 1);
            weightP = weightOunces.ToString();
          }
          catch { }
        }

        this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      GC.Collect();
      return 0;
    }

    public int ReadWeightronixScale2()
    {
      // Reads Serial port for the last sent scale weight
      // Format for this scale is pounds followed by "lb", then either ounces followed by "oz"
      // or, without ounces, a decimal pound value whose fraction is converted to ounces.

      string weight = "", weightP = "";
      int i = 0, countscale = 0;
      // Here the cycle is counted before the read, so the diagnostic count includes polls that
      // fail partway.
      scalecycle++;

      MyComm.FlushFileBuffers();
      MyComm.PurgeComm();
      MyComm.Write(WByte);
      MyComm.Write(CRByte);
      Wait(50);

      do
      {
        ByteTemp = MyComm.Read(1); 
        if (ByteTemp.Length > 0)
        {
          //Read up to and discard any control characters such as "X-ON"
          if (ByteTemp[0] == 13 /* CR character */)
            break;

          Array.Copy(ByteTemp, 0, ByteArray, i, 1);
          if (i++ > (18))
            break;
        }
      } while (countscale++ <= 18 /* maximum ATTEMPTS */);

      ByteArray[0] = 32;
      Array.Clear(AnswerBytes, 0, AnswerBytes.Length);
      Array.Copy(ByteArray, 0, AnswerBytes, 0, i);
      ScaleResult = new System.Text.ASCIIEncoding().GetString(AnswerBytes);

      if (ScaleResult != null)
      {
        // The marker is matched without regard to case, so both "lb" and "LB" replies are parsed.
        int ipos = ScaleResult.IndexOf("lb", 0, StringComparison.CurrentCultureIgnoreCase);
        if (ipos > 0)
        {
          weight = ScaleResult.Substring(0, ipos);
          int ipos1 = ScaleResult.IndexOf(" ", ipos, StringComparison.CurrentCultureIgnoreCase);
          int ipos2 = ScaleResult.IndexOf("oz", ipos, StringComparison.CurrentCultureIgnoreCase);

          if (ipos1 > 0 && ipos2 > 0)
          {
            // Ounces are the text between the first space after "lb" and the "oz" marker, so "5lb
            // 10.3oz" gives 10.3.
            weightP = ScaleResult.Substring(ipos1 + 1, ipos2 - ipos1 - 1).Trim();
            try
            {
              double ounces = float.Parse(weightP);
              weightP = ounces.ToString("f1");
            }
            catch { }
          }
          else
          {
            decimal weightPounds = 0;
            try
            {
              weightPounds = Convert.ToDecimal(ScaleResult.Substring(0, ipos));
              int weightPoundsInteger = (int)weightPounds;
              decimal weightPoundsFracional = weightPounds - weightPoundsInteger;
              weight = weightPoundsInteger.ToString();
              // Without an "oz" part the whole value is a decimal pound reading: 3.25 lb shows 3
              // lb and 0.25 * 16 = 4.0 oz, rounded up to the tenth.
              weightPounds = Utilities.CeilingDecimal(weightPoundsFracional * 16, 1);
              weightP = weightPounds.ToString();
            }
            catch
            {
              weight = "--";
              weightP = "--.-";
            }
          }
        }
        this.Invoke(new DelegateUpdateScaleData(UpdateScaleData), new object[] { weight, weightP, true });
      }

      if (ActiveProfile.bScaleDiagnostic)
      {
        string ScaleStatus = "" + "C=" + scalecycle.ToString() + " i=" + i.ToString() + "  ScaleData=" + ScaleResult.Trim() + "   ";
        this.Invoke(new DelegateUpdateScaleStatusLBL(this.UpdateScaleStatusLBL), new object[] { ScaleStatus });
      }

      GC.Collect();
      return 0;
    }
  }
}
