/*
 * Two plain data holders. ErrorCode keeps a trouble code with its name, description, status texts
 * and counter bytes. Parameter keeps the byte commands for one reading and where its result sits
 * in a response, given as a start byte and a byte count. It also keeps the latest text and numeric
 * value and a graph range that widens to fit each numeric value set. Each property reads and
 * writes the same public field, so code using either one sees the same data.
 */
using System.Collections.Generic;

namespace FiatECUScan
{
    public class ErrorCode
    {
        public string errCode = string.Empty;
        public string name = string.Empty;
        public string description = string.Empty;
        public byte status = 0;
        public string status_symptom = string.Empty;
        public string status_state = string.Empty;
        public string status_lamp = string.Empty;
        public byte counter = 0;


        public ErrorCode()
        {
   
        }

        /// <summary>
        /// Sets only the code, name and description; status, its three text fields and counter keep
        /// their defaults of zero or empty.
        /// </summary>
        public ErrorCode(string errCode, string name, string description)
        {
            this.errCode = errCode;
            this.name = name;
            this.description = description;
        }

        public string Name { get { return name; } set { name = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string StatusSymptom { get { return status_symptom; } set { status_symptom = value; } }
        public string StatusState { get { return status_state; } set { status_state = value; } }
        public string StatusLamp { get { return status_lamp; } set { status_lamp = value; } }

    }

    public class Parameter
    {
        /// <summary>
        /// Each inner array is a separate byte sequence; this class only stores them and never
        /// sends or checks them.
        /// </summary>
        public byte[][] commands;
        public string name;
        public string description;
        public string resultType;
        public string units;
        public string messageExec = string.Empty;
        public int startByte;
        public int numberOfBytes;
        /// <summary>
        /// Only the nine-argument constructor sets this, so every other constructor leaves it null.
        /// </summary>
        public string[] bitResults;

        public string value = string.Empty;
        public bool selected = false;
        public decimal numericValue = 0;

        /// <summary>
        /// Starts true while selected starts false, so a new parameter is in this second set but
        /// not the first.
        /// </summary>
        public bool selected2 = true;
        /// <summary>
        /// The range starts at 0 to 1 and only ever widens through the NumericValue setter: setting
        /// -3 and then 5 gives -3 to 5, and a later 2 leaves it unchanged.
        /// </summary>
        public decimal graphMinValue = 0;
        public decimal graphMaxValue = 1;

        /// <summary>
        /// Starts empty and nothing in these classes adds to it.
        /// </summary>
        public List<decimal> history = new List<decimal>();


        public Parameter()
        {
         
        }

        public Parameter(byte[][] commands, string name, string description, string resultType, string units, int startByte, int numberOfBytes)
        {
            this.commands = commands;
            this.name = name;
            this.description = description;
            this.resultType = resultType;
            this.units = units;
            this.startByte = startByte;
            this.numberOfBytes = numberOfBytes;
        }

        public Parameter(byte[][] commands, string name, string description, string resultType, string units, string messageExec, int startByte, int numberOfBytes)
        {
            this.commands = commands;
            this.name = name;
            this.description = description;
            this.resultType = resultType;
            this.units = units;
            this.messageExec = messageExec;
            this.startByte = startByte;
            this.numberOfBytes = numberOfBytes;
        }

        /// <summary>
        /// Same fields as the overload above, but the counts come right after commands, so callers
        /// must keep this argument order.
        /// </summary>
        public Parameter(byte[][] commands, int startByte, int numberOfBytes, string name, string resultType, string units, string messageExec, string description)
        {
            this.commands = commands;
            this.name = name;
            this.description = description;
            this.resultType = resultType;
            this.units = units;
            this.messageExec = messageExec;
            this.startByte = startByte;
            this.numberOfBytes = numberOfBytes;
        }

        public Parameter(byte[][] commands, int startByte, int numberOfBytes, string name, string resultType, string units, string messageExec, string[] bitResults, string description)
        {
            this.commands = commands;
            this.name = name;
            this.description = description;
            this.resultType = resultType;
            this.units = units;
            this.messageExec = messageExec;
            this.startByte = startByte;
            this.numberOfBytes = numberOfBytes;
            this.bitResults = bitResults;
        }

        public string Name { get { return name; } set { name = value; } }
        public string Description { get { return description; } set { description = value; } }
        /// <summary>
        /// The getter adds a space and the units, so storing "12" with units "rpm" reads back as
        /// "12 rpm" and never as the raw string.
        /// </summary>
        public string Value { get { return value + " " + units; } set { this.value = value; } }
        public decimal NumericValue { get { return numericValue; } set { this.numericValue = value; if (graphMinValue > value) graphMinValue = value; if (graphMaxValue < value) graphMaxValue = value; } }
        public bool Selected { get { return selected; } set { selected = value; } }
        public bool Selected2 { get { return selected2; } set { selected2 = value; } }
    }
}
