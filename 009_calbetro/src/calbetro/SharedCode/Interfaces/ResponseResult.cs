/*
 * Plain result holder with a message, an optional lease id, a success flag and a numeric timer
 * value.
 */
using System;

namespace calbetro.SharedCode.Interfaces
{
    public class ResponseResult
    {
        public string Msg { get; set; } = string.Empty;
        public Guid? LeaseId { get; set; }
        public bool Result { get; set; }
        public double Timer { get; set; }
    }
}
