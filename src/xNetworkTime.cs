/*
 * Decides whether a new calendar day has begun by comparing network time with the last time saved
 * in PlayerPrefs under "sysString". GetNetworkTime asks pool.ntp.org over UDP, first through an
 * IPv6 socket and, if anything throws, again through IPv4. If both attempts fail it returns 1
 * January 1900, which isDateUpdated treats as no answer. Each attempt blocks the calling thread,
 * for up to a 4-second receive timeout.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;


using UnityEngine;
using UnityEngine.UI;

public class xNetworkTime : MonoBehaviour
{
    public static bool isDateUpdated()
    {
        DateTime nowTime = GetNetworkTime ();
        Debug.Log ("■시간■ : " + nowTime.Year);

        // 서버에서 시간을 받아오지 못했으면 갱신하지 않습니다.
		if (nowTime.Year < 2000)
		{
			return false;
		}

        // 최초 실행시 시간을 파일에 저장하고 그대로 리턴
        string currentDateStr = PlayerPrefs.GetString("sysString", string.Empty);
        if (currentDateStr.Length == 0)
        {
            // On the first run the time is stored as ToBinary text and counts as a new day.
            PlayerPrefs.SetString("sysString", nowTime.ToBinary().ToString());
            return true;
        }

        long longDate = Convert.ToInt64(currentDateStr);
        // 저장된 시간을 가져옵니다.
        DateTime previousDate = DateTime.FromBinary(longDate);

        // Only dates are compared, so a saved 23:59 and a current 00:01 the next day give a gap of
        // 1 and return true. A clock set before the saved day gives a negative gap and returns
        // false without saving.
        DateTime nowDay = new DateTime(nowTime.Year, nowTime.Month, nowTime.Day);
        DateTime previousDay = new DateTime(previousDate.Year, previousDate.Month, previousDate.Day);

        TimeSpan dayGap = nowDay - previousDay;
        if (dayGap.Days >= 1)
        {
            PlayerPrefs.SetString("sysString", nowTime.ToBinary().ToString());
            return true;
        }

        // 위 사항에 하나도 해당하지 않는다면 둘이 같은 날짜라고 판단합니다.
        return false;
    }

	public static DateTime GetNetworkTime()
	{
		try
		{
			const string ntpServer = "pool.ntp.org";
			var ntpData = new byte[48];

			ntpData[0] = 0x1B;

			var addresses = Dns.GetHostEntry(ntpServer).AddressList;
			var ipEndPoint = new IPEndPoint(addresses[0] , 123);

			var socket = new Socket(AddressFamily.InterNetworkV6 , SocketType.Dgram , ProtocolType.Udp);

			socket.ReceiveTimeout = 4000;
			socket.Connect(ipEndPoint);
			socket.Send(ntpData);
			socket.Receive(ntpData);
			socket.Close();

			// Bytes 40 to 43 and 44 to 47 are read as big-endian seconds and fraction counted from
			// 1900 UTC.
			ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | ntpData[43];
			ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | ntpData[47];

			// The fraction counts units of 2^-32 seconds, so 0x80000000 adds 500 ms.
			var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
			var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);

			return networkDateTime.ToLocalTime();
		}
		catch
		{
			try{
				const string ntpServer = "pool.ntp.org";
				var ntpData = new byte[48];

				ntpData[0] = 0x1B;
				var addresses = Dns.GetHostEntry(ntpServer).AddressList;
				var ipEndPoint = new IPEndPoint(addresses[0], 123);
				var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				socket.ReceiveTimeout = 4000;
				socket.Connect(ipEndPoint);
				socket.Send(ntpData);
				socket.Receive(ntpData);
				socket.Close();
				ulong intPart = (ulong)ntpData[40] << 24 | (ulong)ntpData[41] << 16 | (ulong)ntpData[42] << 8 | ntpData[43];
				ulong fractPart = (ulong)ntpData[44] << 24 | (ulong)ntpData[45] << 16 | (ulong)ntpData[46] << 8 | ntpData[47];

				var milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
				var networkDateTime = (new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)).AddMilliseconds((long)milliseconds);
				return networkDateTime.ToLocalTime();
			}
			catch
			{
				return new DateTime(1900,1,1);
			}
		}
	}
}
