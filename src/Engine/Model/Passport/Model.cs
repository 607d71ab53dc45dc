/*
 * Holds a set of device passport values as loosely typed objects and exposes them to bindings
 * through INotifyPropertyChanged. Seven properties keep raw byte arrays and read them back as
 * ASCII text. Nine keep any value and read it back as its ToString text, and five scaler
 * properties are plain storage beside some of the numeric ones. Every value setter follows one
 * pattern: a null assignment is ignored, an assignment whose text equals a stored string is
 * skipped, and any other value is stored and announced by name through OnPropertyChanged. Getters
 * never return null, because an unset field reads back as an empty string.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Passport;

/// <summary>
/// Subclasses may override each virtual property or write the protected backing fields directly,
/// which skips both the change check and the notification.
/// </summary>
public class Model : INotifyPropertyChanged
{
   /// <summary>
   /// Backing fields hold whatever the setters receive; they start null, which every getter maps to
   /// an empty string.
   /// </summary>
   protected object meterVersion;
   protected object serialNumber;
   protected object deviceType;
   protected object metrologyVersionApp;
   protected object manufacturerName;
   protected object dateOfProduction;
   protected object versionSPODESSpecification;
   protected object nominalVoltage;
   protected object nominalCurrent;
   protected object nominalFrequency;
   protected object maxCurrent;
   protected object referenceVoltage;
   protected object pulseConstantA;
   protected object pulseConstantR;
   protected object currentCoefficient;
   protected object voltageCoefficient;

   /// <summary>
   /// The getter expects the field to hold a byte array or null. The cast throws
   /// InvalidCastException for any other stored type, such as a string assigned through the setter.
   /// </summary>
   public virtual object MeterVersion
   {
      get
      {
         byte[] bytes = (byte[])meterVersion;
         if (bytes != null)
         {
            // Each byte is read as one ASCII character and bytes above 0x7F come back as '?', so
            // the two bytes 0x31 0x32 read as "12".
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if(value==null) return;
         // String.Equals(object) is true only when the stored field is a string with the same
         // text. For a stored byte array this check never matches, so every non-null byte array
         // assignment is stored and announced.
         if (value.ToString().Equals(meterVersion)) return;
         meterVersion = value;
         // The name passed must match the property name exactly for bindings to refresh this
         // property.
         OnPropertyChanged(@"MeterVersion");
      }
   }

   /// <summary>
   /// Same byte-array-to-ASCII pattern as MeterVersion; a stored value of any other type makes the
   /// cast throw.
   /// </summary>
   public virtual object SerialNumber
   {
      get
      {
         byte[] bytes = (byte[])serialNumber;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(serialNumber)) return;
         serialNumber = value;
         OnPropertyChanged(@"SerialNumber");
      }
   }

   public virtual object DeviceType
   {
      get
      {
         byte[] bytes = (byte[])deviceType;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(deviceType)) return;
         deviceType = value;
         OnPropertyChanged(@"DeviceType");
      }
   }

   public virtual object MetrologyVersionApp
   {
      get
      {
         byte[] bytes = (byte[])metrologyVersionApp;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(metrologyVersionApp)) return;
         metrologyVersionApp = value;
         OnPropertyChanged(@"MetrologyVersionApp");
      }
   }

   public virtual object ManufacturerName
   {
      get
      {
         byte[] bytes = (byte[])manufacturerName;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(manufacturerName)) return;
         manufacturerName = value;
         OnPropertyChanged(@"ManufacturerName");
      }
   }

   /// <summary>
   /// The bytes are returned as ASCII text exactly as stored; no date parsing or validation happens
   /// here.
   /// </summary>
   public virtual object DateOfProduction
   {
      get
      {
         byte[] bytes = (byte[])dateOfProduction;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(dateOfProduction)) return;
         dateOfProduction = value;
         OnPropertyChanged(@"DateOfProduction");
      }
   }

   public virtual object VersionSPODESSpecification
   {
      get
      {
         byte[] bytes = (byte[])versionSPODESSpecification;
         if (bytes != null)
         {
            return System.Text.Encoding.ASCII.GetString(bytes);
         }
         return "";
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(versionSPODESSpecification)) return;
         versionSPODESSpecification = value;
         OnPropertyChanged(@"VersionSPODESSpecification");
      }
   }

   /// <summary>
   /// Numeric-style properties accept any non-null object and read back its ToString text, so no
   /// cast can fail here.
   /// </summary>
   public virtual object NominalVoltage
   {
      get
      {
         if (nominalVoltage != null)
         {
            // ToString follows the current culture for types such as double, so 230.5 may read
            // back as "230,5" under some cultures.
            return nominalVoltage.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         // For example, after the int 230 is stored, assigning the string "230" is not skipped,
         // because "230".Equals(230) compares a string with a boxed int and returns false.
         // Assigning "230" again once "230" is stored is skipped.
         if (value.ToString().Equals(nominalVoltage)) return;
         nominalVoltage = value;
         OnPropertyChanged(@"NominalVoltage");
      }
   }

   /// <summary>
   /// Scaler auto-properties are plain storage: setting one raises no PropertyChanged, and the
   /// NominalVoltage getter does not apply it.
   /// </summary>
   public object NominalVoltageScaler { get; set; }

   public virtual object NominalCurrent
   {
      get
      {
         if (nominalCurrent != null)
         {
            return nominalCurrent.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(nominalCurrent)) return;
         nominalCurrent = value;
         OnPropertyChanged(@"NominalCurrent");
      }
   }

   public object NominalCurrentScaler { get; set; }

   public virtual object NominalFrequency
   {
      get
      {
         if (nominalFrequency != null)
         {
            return nominalFrequency.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(nominalFrequency)) return;
         nominalFrequency = value;
         OnPropertyChanged(@"NominalFrequency");
      }
   }

   public object NominalFrequencyScaler { get; set; }

   public virtual object MaxCurrent
   {
      get
      {
         if (maxCurrent != null)
         {
            return maxCurrent.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(maxCurrent)) return;
         maxCurrent = value;
         OnPropertyChanged(@"MaxCurrent");
      }
   }

   public object MaxCurrentScaler { get; set; }

   public virtual object ReferenceVoltage
   {
      get
      {
         if (referenceVoltage != null)
         {
            return referenceVoltage.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(referenceVoltage)) return;
         referenceVoltage = value;
         OnPropertyChanged(@"ReferenceVoltage");
      }
   }

   public object ReferenceVoltageScaler { get; set; }


   /// <summary>
   /// The pulse constants and the two coefficients below follow the same store-and-ToString pattern
   /// as the nominal values but have no scaler companions.
   /// </summary>
   public virtual object PulseConstantA
   {
      get
      {
         if (pulseConstantA != null)
         {
            return pulseConstantA.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(pulseConstantA)) return;
         pulseConstantA = value;
         OnPropertyChanged(@"PulseConstantA");
      }
   }

   public virtual object PulseConstantR
   {
      get
      {
         if (pulseConstantR != null)
         {
            return pulseConstantR.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(pulseConstantR)) return;
         pulseConstantR = value;
         OnPropertyChanged(@"PulseConstantR");
      }
   }

   public virtual object CurrentCoefficient
   {
      get
      {
         if (currentCoefficient != null)
         {
            return currentCoefficient.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(currentCoefficient)) return;
         currentCoefficient = value;
         OnPropertyChanged(@"CurrentCoefficient");
      }
   }

   public virtual object VoltageCoefficient
   {
      get
      {
         if (voltageCoefficient != null)
         {
            return voltageCoefficient.ToString();
         }

         return string.Empty;
      }
      set
      {
         if (value == null) return;
         if (value.ToString().Equals(voltageCoefficient)) return;
         voltageCoefficient = value;
         OnPropertyChanged(@"VoltageCoefficient");
      }
   }

    /// <summary>
    /// Nullable because no handler may be attached; the null-conditional invoke below covers that
    /// case.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// By the INotifyPropertyChanged convention, an empty name (the default) signals that all
    /// properties changed; every setter here passes its own name instead.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        // Handlers run synchronously on the caller's thread after the backing field has been
        // updated, so they see the new value.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
