using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Define.Utilities {
	/// <summary>One IPv4 address of a network interface, with its subnet mask.</summary>
	public class InterfaceInfo {
		public IPAddress address;
		public IPAddress mask;
	}

	public static class NetHelper {
		/// <summary>
		/// Every IPv4 address of every interface of this machine; an address whose mask cannot be
		/// read is skipped.
		/// </summary>
		public static List<InterfaceInfo> GetIPV4_NetworkInterfaces() {
			List<InterfaceInfo> list = new List<InterfaceInfo>();
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces()) {
				foreach (UnicastIPAddressInformation uipi in ni.GetIPProperties().UnicastAddresses) {
					if (uipi.Address.AddressFamily != AddressFamily.InterNetwork)
						continue;
					try {
						list.Add(new InterfaceInfo { address = uipi.Address, mask = uipi.IPv4Mask });
					}
					catch (Exception) { }
				}
			}
			return list;
		}

		/// <summary>
		/// The scanner's argument for an interface: the broadcast address of its subnet, e.g.
		/// 192.168.1.255 for 192.168.1.20 with mask 255.255.255.0.
		/// </summary>
		public static string FormatIPArgument(InterfaceInfo info) {
			byte[] ip = info.address.GetAddressBytes();
			byte[] mask = info.mask.GetAddressBytes();
			for (int i = 0; i < ip.Length; i++)
				ip[i] = (byte)(ip[i] | ~mask[i]);
			return new IPAddress(ip).ToString();
		}
	}
}
