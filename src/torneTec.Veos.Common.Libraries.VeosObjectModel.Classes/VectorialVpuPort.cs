/*
 * Models a VPU port holding an array of data elements, one element object per index kept in step
 * with ArraySize, and picks an icon by direction.
 */
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Validation;
using System.Linq;
using System.Drawing;
using torneTec.Veos.Common.Libraries.VeosObjectModel.Properties;
using System;

namespace torneTec.Veos.Common.Libraries.VeosObjectModel.Classes
{
  internal class VectorialVpuPort : VpuPortBase, IVectorialVpuPort
  {
    private uint arraySize;

    private readonly IList<IVpuPortDataElement> elements;

    public uint ArraySize
    {
      get
      {
        return arraySize;
      }
      set
      {
        // Only a changed size rebuilds the list, and every existing element is discarded, so
        // resizing from 3 to 4 yields four new elements indexed 0 to 3 rather than three kept plus
        // one.
        if (arraySize != value)
        {
          this.elements.Clear();
          for (uint i = 0; i < value; ++i)
          {
            this.elements.Add(new VpuPortDataElement(this, i));
          }
        }

        arraySize = value;
      }
    }

    public IVpuPortDataElement[] Elements
    {
      get
      {
        // Returns a copy, so callers cannot add or remove elements outside ArraySize.
        return elements.ToArray();
      }
    }

    public Image TypeIcon
    {
      get
      {
        switch (this.Direction)
        {
          case VpuPortDirection.In:
            return ObjectModelResources.VectorialVpuPortIn;
          case VpuPortDirection.InOut:
            return ObjectModelResources.VpuPortInOut;
          case VpuPortDirection.Out:
            return ObjectModelResources.VectorialVpuPortOut;
          default:
            // Any Direction value other than the three cases above throws.
            throw new Exception("VpuPort: Direction not set");
        }
      }
    }

    public VectorialVpuPort()
    {
      this.elements = new List<IVpuPortDataElement>();
      // Text properties start empty rather than null.
      this.Unit = string.Empty;
      this.Description = string.Empty;
      this.Origin = string.Empty;
    }
  }
}
