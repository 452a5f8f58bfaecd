/*
 * A plain container for chart axis configuration: X and Y ranges and intervals, a Y unit suffix
 * and two range-line values. Each property just reads or writes its backing field without
 * validation, so keeping each minimum below its maximum is up to callers. Every number starts at 0
 * and yUnit starts as null.
 */
namespace CalleTro.Charts.DataType
{
    public class AxisSettings
    {
        double _xAxisMinimum;
        double _xAxisMaximum;
        double _xAxisInterval;

        double _yAxisMinimum;
        double _yAxisMaximum;
        /// <summary>
        /// Chart's label formatter places this directly after each Y tick value, so 5 with unit V
        /// shows as "5V". A null unit adds nothing.
        /// </summary>
        string _yUnit;
        double _yAxisInterval;

        /// <summary>
        /// These are Y-axis values where Chart draws light green horizontal lines. They are
        /// independent of the Y axis range, so a line outside that range is not visible.
        /// </summary>
        double _RangeLineMinimum;
        double _RangeLineMaximum;


        public AxisSettings()
        {

        }

        public double xAxisMinimum
        {
            get { return _xAxisMinimum; }
            set { _xAxisMinimum = value; }
        }

        public double xAxisMaximum
        {
            get { return _xAxisMaximum; }
            set { _xAxisMaximum = value; }
        }


        public double xAxisInterval
        {

            get { return _xAxisInterval; }
            set { _xAxisInterval = value; }
        }



        public double yAxisMinimum
        {
            get { return _yAxisMinimum; }
            set { _yAxisMinimum = value; }
        }

        public double yAxisMaximum
        {
            get { return _yAxisMaximum; }
            set { _yAxisMaximum = value; }
        }

        public string yUnit
        {
            get { return _yUnit; }
            set { _yUnit = value; }
        }

        public double yAxisInterval
        {
            get { return _yAxisInterval; }
            set { _yAxisInterval = value; }
        }

        public double RangeLineMinimum
        {
            get { return _RangeLineMinimum; }
            set { _RangeLineMinimum = value; }
        }

        public double RangeLineMaximum
        {
            get { return _RangeLineMaximum; }
            set { _RangeLineMaximum = value; }
        }

    }


}
