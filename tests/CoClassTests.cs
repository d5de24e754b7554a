/*
 * Checks the interop types: K3DVSAX names K3DVSAXClass as its coclass, and every _DK3DVSAX method
 * maps to a method declared on K3DVSAXClass with the same name and DispId.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using K3DVSAXLib;
using Xunit;

public class CoClassTests
{
    [Fact]
    public void CoClassCarriesEveryDispatchMethodWithItsDispId()
    {
        Assert.Equal(typeof(K3DVSAXClass), typeof(K3DVSAX).GetCustomAttribute<CoClassAttribute>().CoClass);
        Assert.True(typeof(K3DVSAX).IsAssignableFrom(typeof(K3DVSAXClass)));
        // GetInterfaceMap pairs InterfaceMethods and TargetMethods by index. A missing
        // DispIdAttribute on either side fails with NullReferenceException rather than an
        // assertion.
        InterfaceMapping map = typeof(K3DVSAXClass).GetInterfaceMap(typeof(_DK3DVSAX));
        for (int i = 0; i < map.InterfaceMethods.Length; i++)
        {
            MethodInfo method = map.TargetMethods[i];
            Assert.Equal(typeof(K3DVSAXClass), method.DeclaringType);
            Assert.Equal(map.InterfaceMethods[i].Name, method.Name);
            Assert.Equal(map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>().Value, method.GetCustomAttribute<DispIdAttribute>().Value);
        }
    }
}
