/*
 * Opens a serial port at 9600 baud with 8 data bits, writes one 'z' byte, waits half a second and
 * closes it, then reopens it and writes one 'u' byte before closing again. The helpers turn an int
 * into bytes and millimetres into step counts.
 */
using System;
using System.IO.Ports;
using System.Threading;


public  class AutoMaticTester
{
	private string portString = "/dev/ttyUSB4";
	
	public static double CONVERSION_VAL = 0.01096; 
	
	public AutoMaticTester ()
	{
	}
	
	public static byte[] int2byt (int i)
	{
		byte[] a = BitConverter.GetBytes(i); 
		// BitConverter yields host byte order, so on a little-endian host reversing gives
		// big-endian, e.g. 1 becomes 00 00 00 01.
		Array.Reverse(a);
		return a;
	}
	
	public static int mm2steps (double mm)
	{
		// The cast truncates toward zero, so 1 mm gives 1 / 0.01096 = 91.24, i.e. 91 steps.
		return (int)(mm/CONVERSION_VAL);
	}
	
	public static void Main()
	{
		try {
			SerialPort port = new SerialPort("/dev/ttyUSB0");
			string [] ports = SerialPort.GetPortNames();
			
			if (ports.Length > 1) Console.WriteLine(ports[1]);

			Console.WriteLine(port.PortName);
			port.BaudRate = 9600;
			port.DataBits = 8;           

			byte z = Convert.ToByte('z');
			byte u = Convert.ToByte('u');
			//command to open
			byte[] bOpen = new byte[7];
			
			//command to close
			byte[] bClose = new byte[7];
			
			int mm = 0;
			double steps = 0.0;
			int offset = 0;
			bOpen[0] = z;
			bClose[0] = u;
			int steps_int = mm2steps(steps);
			
			port.Open();
			if (port.IsOpen){
				Console.WriteLine("Serial port is open");
			}
			for (int i = 1; i<4; i++) {
				bOpen[i] = z;
				bClose[i] = u;
			}
			for (int i = 4; i<7; i++) {
				bOpen[i] = z;
				bClose[i] = u;
			}
			// A count of 1 sends only the first byte of the seven-byte buffer.
			port.Write(bOpen, offset, 1);
			System.Threading.Thread.Sleep(500);
			
			port.Close();

			Console.WriteLine("First opening and closing over");
			
			port.Open();
			System.Threading.Thread.Sleep(100);
			port.Write(bClose, offset, 1);

			port.Close();
			
			}
		catch
		{
		}
	}
	


}
