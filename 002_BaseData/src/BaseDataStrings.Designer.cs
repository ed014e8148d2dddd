namespace BaseData
{
  /// <summary>
  /// A strongly-typed resource class, for looking up localized strings.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode()]
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
  internal class BaseDataStrings
  {
    #region Fields

    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;
    #endregion

    #region Construction

    internal BaseDataStrings()
    { }
    #endregion

    #region Properties

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (object.ReferenceEquals(resourceMan, null))
        {
          System.Resources.ResourceManager manager = new System.Resources.ResourceManager("BaseData.BaseDataStrings", typeof(BaseDataStrings).Assembly);
          resourceMan = manager;
        }
        return resourceMan;
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    internal static string Block
    {
      get
      {
        return ResourceManager.GetString("Block", resourceCulture);
      }
    }

    internal static string Blocks
    {
      get
      {
        return ResourceManager.GetString("Blocks", resourceCulture);
      }
    }

    internal static string BlocksUnknown
    {
      get
      {
        return ResourceManager.GetString("BlocksUnknown", resourceCulture);
      }
    }

    internal static string Element
    {
      get
      {
        return ResourceManager.GetString("Element", resourceCulture);
      }
    }

    internal static string Elements
    {
      get
      {
        return ResourceManager.GetString("Elements", resourceCulture);
      }
    }

    internal static string File
    {
      get
      {
        return ResourceManager.GetString("File", resourceCulture);
      }
    }

    internal static string Link
    {
      get
      {
        return ResourceManager.GetString("Link", resourceCulture);
      }
    }

    internal static string Point
    {
      get
      {
        return ResourceManager.GetString("Point", resourceCulture);
      }
    }

    internal static string Points
    {
      get
      {
        return ResourceManager.GetString("Points", resourceCulture);
      }
    }

    internal static string PointsUnknown
    {
      get
      {
        return ResourceManager.GetString("PointsUnknown", resourceCulture);
      }
    }

    internal static string Repetition
    {
      get
      {
        return ResourceManager.GetString("Repetition", resourceCulture);
      }
    }

    internal static string Repetitions
    {
      get
      {
        return ResourceManager.GetString("Repetitions", resourceCulture);
      }
    }

    internal static string RepetitionsUnkown
    {
      get
      {
        return ResourceManager.GetString("RepetitionsUnkown", resourceCulture);
      }
    }

    internal static string With
    {
      get
      {
        return ResourceManager.GetString("With", resourceCulture);
      }
    }

    internal static string Word
    {
      get
      {
        return ResourceManager.GetString("Word", resourceCulture);
      }
    }

    internal static string Words
    {
      get
      {
        return ResourceManager.GetString("Words", resourceCulture);
      }
    }

    internal static string WordsValue
    {
      get
      {
        return ResourceManager.GetString("WordsValue", resourceCulture);
      }
    }

    internal static string WordValue
    {
      get
      {
        return ResourceManager.GetString("WordValue", resourceCulture);
      }
    }
    #endregion
  }
}
