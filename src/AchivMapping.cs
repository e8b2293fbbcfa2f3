/*
 * Holds a one-to-one table from achievement kind to platform achievement code; AddAchive throws on
 * a duplicate kind and GetCode throws KeyNotFoundException for an unmapped kind.
 */
using System.Collections;
using System.Collections.Generic;


public class AchivMapping 
{
    IDictionary<AchivKinds, string> map;
    public AchivMapping()
    {
        map=new Dictionary<AchivKinds, string>();
    }

    public void Clear()
    {
        map.Clear();
    }

    public void AddAchive(AchivKinds achivKind,string code)
    {
        map.Add(achivKind,code);
    }

    public string GetCode(AchivKinds achivKind)
    {
        return map[achivKind];
    }
}
