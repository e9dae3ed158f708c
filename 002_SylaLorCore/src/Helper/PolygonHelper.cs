using System;
using System.Collections.Generic;
using System.Linq;

namespace SylaLor.Core.Helper
{
    /// <summary>
    /// Both tests treat Longitude as the vertical axis and Latitude as the horizontal one. The edge
    /// from the last vertex back to the first is implied, so the list does not need to repeat the
    /// first point.
    /// </summary>
    public class PolygonHelper : IShape
    {
        public List<Points> Vertices { get; set; }


        public PolygonHelper( List<Points> vertices)
        {
            Vertices = vertices;
        }

        /// <summary>
        /// Hàm này dùng để kiểm tra xem 1 điểm có nằm trong 1 polygon hay không. Trong hàm này tôi sử dụng Thuật toán Raycasting Algorithm
        /// Nguồn tại : http://en.wikipedia.org/wiki/Point_in_polygon
        /// Hiểu đơn giản ý tưởng của Thuật Toán này : Mình sẽ tạo một đường thẳng nằm ngang vĩ độ y, đi từ tọa độ (x,y) đến điểm bất kỳ
        /// Phía bên phải. Đếm xem có bao nhiêu cạnh cắt đường thẳng này. Nếu đếm đc 1 số lẽ, điểm này nằm trong polygon.
        /// Nếu là số chẵn thì điểm này nằm bên ngoài phần diện tích đó.
        /// Stackoverflow : http://stackoverflow.com/questions/4243042/c-sharp-point-in-polygon
        ///                 http://stackoverflow.com/questions/8721406/how-to-determine-if-a-point-is-inside-a-2d-convex-polygon
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsInPolygonBruteForce(Points point)
        {

            // The trailing index starts at the last vertex, so the first pass tests the closing
            // edge; after that it stays one step behind i. With no vertices the loop never runs
            // and the result is false.
            int lenghtVertices = Vertices.Count - 1;
            bool result = false;
            // Chạy vòng lập qua từng điểm trong polygon
            for (int i = 0; i < Vertices.Count; i++)
            {
                //Nếu điểm nằm ở phía bên phải đường thẳng cắt ở vĩ độ Y.
                if (Vertices[i].Longitude < point.Longitude && Vertices[lenghtVertices].Longitude >= point.Longitude
                    || Vertices[lenghtVertices].Longitude < point.Longitude && Vertices[i].Longitude >= point.Longitude)
                {
                    //Tính tọa độ điểm x nếu nó lọt nằm trong phần diện tích.
                    if (Vertices[i].Latitude + (point.Longitude - Vertices[i].Longitude) / (Vertices[lenghtVertices].Longitude - Vertices[i].Longitude) * (Vertices[lenghtVertices].Latitude - Vertices[i].Latitude) < point.Latitude)
                    {
                        // Each edge crossing on the smaller-latitude side flips the state, so an
                        // odd count means inside. The half-open longitude test counts a vertex
                        // lying exactly on the ray once, and it skips edges of equal longitude,
                        // which keeps the divisor nonzero.
                        result = !result;
                    }
                }
                lenghtVertices = i;
            }

            return result;
        }

        /// <summary>
        /// Note : cách này chỉ áp dụng được đối với Polygon có hình dạng lồi lên hoặc lõm xuống. Kiểu hẻm cụt thì không.
        /// Tham khảo tại: http://geomalgorithms.com/a03-_inclusion.html
        /// http://stackoverflow.com/questions/3838329/how-can-i-check-if-two-segments-intersect
        /// http://stackoverflow.com/questions/14139123/google-maps-ispointinpolygon-wont-return-true
        /// Python : https://www.reddit.com/r/python/comments/29rsye/calculating_if_a_point_lies_within_a_polygon/
        /// https://sourceforge.net/p/plastk/code-0/HEAD/tree/142/trunk/src/featuremap/src/TopographicCortex/Regions.cc
        /// http://rosettacode.org/wiki/Ray-casting_algorithm#Python
        /// Áp dụng thuật toán Winding Number kiểm tra xem 1 điểm có nằm trong Polygon hay không
        /// wn = "winding number" = số lần mà đường polygon bao quanh điểm đó. 
        /// Nếu wn = 0 thì điểm đó không nằm trong Polygon
        /// Nếu khác wn = 0 thì điểm đó nằm trong Polygon
        /// Thuật toán này kiểm tra các cạnh của Polygon. Nếu start của 1 cạnh nhỏ hơn hoặc bằng Y của điểm đang kiểm tra
        /// thì thuật toán sẽ tiến hành: lấy tích chéo của vector cạnh với vector từ start của cạnh đến điểm P
        /// Nếu tích chéo luôn dương và end của vector > Y P thì wn + 1
        /// Nếu tích chéo luôn âm và end của vector <= Y của P thì wn - 1
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsInPolygonWindingPoint(Points point)
        {
            // Upward crossings with the point on the left add one and downward crossings with it
            // on the right subtract one. Any nonzero total is inside, so areas covered twice by an
            // overlapping outline still count.
            int wn = 0;
            for (int i = 0; i < Vertices.Count; i++)
            {
                // The modulo wraps the last vertex to the first; with zero vertices the loop body
                // never runs.
                var next = Vertices[(i + 1) % Vertices.Count];
                //Check xem liệu start của vector có nhỏ hơn hoặc bằng point trên trục Y hay không
                if (Vertices[i].Longitude <= point.Longitude)
                {
                    //Check xem liệu end của vector có lớn hơn point trên trục Y hay không.
                    if (next.Longitude > point.Longitude)
                    {
                        //Nếu start của vector nhỏ hơn và end của vector lớn hơn point
                        if ((isLeft(Vertices[i], next, point) > 0))
                        {
                            //Check xem tích chéo của vector có lớn hơn hay bằng không.
                            //Nếu lớn hơn thì bằng point nằm bên trái vector.
                            ++wn;
                        }
                    }
                    
                }
                else
                {
                    //Check xem liệu end của vector nhỏ hơn hay bằng point trên trục y hay không.
                    if (next.Longitude <= point.Longitude)
                    {
                        //Nếu start của vector lớn hơn và end của vector nhỏ hơn.
                        if ((isLeft(Vertices[i], next, point) < 0))
                        {
                            //Check xem tích chéo của vector có nhỏ hơn hay bằng không.
                            //Nếu nhỏ hơn point nằm bên phải vector.
                            --wn;
                        }
                    }
                }

            }
            return (wn != 0);
        }

        /// <summary>
        /// Returns the sign of the cross product in the (Latitude, Longitude) plane: positive when
        /// testPoint is left of the directed edge, zero when it lies on the edge's line.
        /// </summary>
        private int isLeft(Points linePoint1, Points linePoint2, Points testPoint)
        {

            return Math.Sign((linePoint2.Latitude - linePoint1.Latitude) * (testPoint.Longitude - linePoint1.Longitude)
                - (testPoint.Latitude - linePoint1.Latitude) * (linePoint2.Longitude - linePoint1.Longitude));
        }

        /// <summary>
        /// Tìm ra 1 hình chữ nhật bên trong polygon, giới hạn bởi các mũi nhọn.        
        /// </summary>
        /// <param name="polygon"></param>
        /// <returns></returns>
		public List<Points> FindRectangleBoundPolygon(List<Points> polygon)
        {
            // Four or fewer points return the same list instance, not a copy or a box.
            if (polygon.Count <= 4)
                return polygon;
            var maxLat = polygon.Max(x => x.Latitude);
            var maxLong = polygon.Max(x => x.Longitude);
            var minLat = polygon.Min(x => x.Latitude);
            var miniLong = polygon.Min(x => x.Longitude);

            // Corners come latitude-first (min/min, min/max, max/min, max/max), not in perimeter
            // order. For example, latitudes 10..12 and longitudes 100..103 give (10,100),
            // (10,103), (12,100), (12,103).
            var points = new List<Points>
            {
                new Points
                {
                    Latitude = minLat,
                    Longitude  = miniLong
                },

                new Points
                {
                    Latitude = minLat,
                    Longitude  = maxLong
                },

                new Points
                {
                    Latitude = maxLat,
                    Longitude  = miniLong
                },

                new Points
                {
                    Latitude = maxLat,
                    Longitude  = maxLong
                }

            };
            return points;
        }
    }
}
