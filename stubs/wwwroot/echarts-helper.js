// Stand-in for the helper script of the maker's unpublished ECharts package.
var echartsHelper = {
	draw: function (element, option) {
		echarts.init(element).setOption(option);
	}
};
