/*
 * Response types derived from ResponseDto, and ZDResponseDto adds a LiniaMM list that starts empty
 * rather than null.
 */
using calbetro.SharedCode.webAPI.Order.Dokumenty;
using System.Collections.Generic;

namespace calbetro.SharedCode.webAPI.Warehouse
{
    public class MMResponseDto : ResponseDto
    {
        public MMResponseDto()
        {
        }
    }

    public class ZDResponseDto : ResponseDto
    {
        public List<LiniaMM> Linias { get; set; } = new List<LiniaMM>();

        public ZDResponseDto() { }
    }
}
